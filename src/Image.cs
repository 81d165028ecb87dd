/*
 * Supplies toolbar and window images stored as embedded assembly resources named "Veldazo." plus a
 * resource name. Most properties load their image on first access and keep it in a static field,
 * so all callers share one instance. The 32-pixel order images and the logo are built anew on each
 * access, so each caller gets its own object. Icon resources are converted to bitmaps at a
 * requested size, while the logo is read as a bitmap file.
 */
using System.Drawing;
namespace Veldazo
{
	/// <summary>
	/// The class shares its name with System.Drawing.Image, so fields and members spell out the
	/// full System.Drawing type names.
	/// </summary>
	public class Image
	{
		static private System.Drawing.Image imageClear;
		static private System.Drawing.Image imagePrevious;
		static private System.Drawing.Image imageNext;
		static private System.Drawing.Image imageAudit;
		static private System.Drawing.Image imageGreenTrafficLight;
		static private System.Drawing.Image imageRedTrafficLight;
		static private System.Drawing.Image imageYellowTrafficLight;
		static private System.Drawing.Image imageVeldazo;
		static private System.Drawing.Image imageEdit;
		static private System.Drawing.Image imageAdd;
		static private System.Drawing.Image imageLook;
		static private System.Drawing.Image imageAccept;
		static private System.Drawing.Image imageAbort;
		static private System.Drawing.Image imageUser;
		static private Icon iconVeldazo = null;
		static private System.Drawing.Image imageGroup32 = null;

		/// <summary>
		/// Takes the frame of the .ICO closest to the requested size and copies it into a new
		/// Bitmap. The stream and icon can therefore be disposed once ToBitmap has run.
		/// </summary>
		static System.Drawing.Image LoadImage(string name, System.Drawing.Size size)
		{
			System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			// The resource lookup is case-sensitive. A missing name yields a null stream, which
			// makes the Icon constructor throw.
			using (System.IO.Stream myStream = myAssembly.GetManifestResourceStream("Veldazo." + name + ".ICO"))
			using (System.Drawing.Icon i = new System.Drawing.Icon(myStream, size))
				return (i.ToBitmap());
		}

		static System.Drawing.Image LoadImageFromResourceStream(string name)
		{
			System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			System.IO.Stream myStream = myAssembly.GetManifestResourceStream("Veldazo." + name);
			// Image.FromStream needs its stream to stay open for the life of the image, so the
			// stream is not disposed here.
			System.Drawing.Image i = System.Drawing.Image.FromStream(myStream);
			return (i);
		}

		/// <summary>
		/// Unlike LoadImage, this returns the Icon itself rather than a bitmap copy.
		/// </summary>
		static System.Drawing.Icon LoadIcon(string name, System.Drawing.Size size)
		{
			System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			using (System.IO.Stream myStream = myAssembly.GetManifestResourceStream("Veldazo." + name + ".ICO"))
				return new System.Drawing.Icon(myStream, size);
		}


		static public System.Drawing.Image Clear
		{
			get
			{
				// The resource loads only while the field is null, and later reads return the
				// cached image. The other cached properties follow the same pattern with their own
				// resource names and sizes.
				if (imageClear == null) imageClear = LoadImage("WASTE", new System.Drawing.Size(16,16));
				return (imageClear);
			}
		}

		static public System.Drawing.Image Previous
		{
			get
			{
				if (imagePrevious == null) imagePrevious = LoadImage("ARW02LT", new System.Drawing.Size(16, 16));
				return (imagePrevious);
			}
		}

		static public System.Drawing.Image Next
		{
			get
			{
				if (imageNext == null) imageNext = LoadImage("ARW02RT", new System.Drawing.Size(16, 16));
				return (imageNext);
			}
		}

		static public System.Drawing.Image Audit
		{
			get
			{
				if (imageAudit == null) imageAudit = LoadImage("Audit", new System.Drawing.Size(16, 16));
				return (imageAudit);
			}
		}

		static public System.Drawing.Image GreenTrafficLight
		{
			get
			{
				if (imageGreenTrafficLight == null) imageGreenTrafficLight = LoadImage("green", new System.Drawing.Size(16, 16));
				return (imageGreenTrafficLight);
			}
		}

		static public System.Drawing.Image RedTrafficLight
		{
			get
			{
				if (imageRedTrafficLight == null) imageRedTrafficLight = LoadImage("red", new System.Drawing.Size(16, 16));
				return (imageRedTrafficLight);
			}
		}

		static public System.Drawing.Image YellowTrafficLight
		{
			get
			{
				if (imageYellowTrafficLight == null) imageYellowTrafficLight = LoadImage("yellow", new System.Drawing.Size(16, 16));
				return (imageYellowTrafficLight);
			}
		}

		static public System.Drawing.Image Veldazo
		{
			get
			{
				if (imageVeldazo == null) imageVeldazo = LoadImage("Veldazo", new System.Drawing.Size(16, 16));
				return (imageVeldazo);
			}
		}

		static public System.Drawing.Image Edit
		{
			get
			{
				if (imageEdit == null) imageEdit = LoadImage("NOTE16", new System.Drawing.Size(16, 16));
				return (imageEdit);
			}
		}

		static public System.Drawing.Image Add
		{
			get
			{
				if (imageAdd == null) imageAdd = LoadImage("ADD", new System.Drawing.Size(16, 16));
				return (imageAdd);
			}
		}

		static public System.Drawing.Image Look
		{
			get
			{
				if (imageLook == null) imageLook = LoadImage("BINOCULR", new System.Drawing.Size(16, 16));
				return (imageLook);
			}
		}

		static public System.Drawing.Image Accept
		{
			get
			{
				if (imageAccept == null) imageAccept = LoadImage("CHECKMRK", new System.Drawing.Size(16, 16));
				return (imageAccept);
			}
		}

		static public System.Drawing.Image Abort
		{
			get
			{
				if (imageAbort == null) imageAbort = LoadImage("W95MBX01", new System.Drawing.Size(16, 16));
				return (imageAbort);
			}
		}

		static public System.Drawing.Image User
		{
			get
			{
				if (imageUser == null) imageUser = LoadImage("user", new System.Drawing.Size(16, 16));
				return (imageUser);
			}
		}


		static public System.Drawing.Icon IconVeldazo
		{
			get
			{
				if (iconVeldazo == null) iconVeldazo = LoadIcon("Veldazo", new System.Drawing.Size(16, 16));
				return (iconVeldazo);
			}
		}

		static public System.Drawing.Image Group32
		{
			get
			{
				// This is the one cached 32-by-32 image, held in its own field apart from the
				// 16-by-16 ones.
				if (imageGroup32 == null) imageGroup32 = LoadImage("group", new System.Drawing.Size(32, 32));
				return (imageGroup32);
			}
		}



		static public System.Drawing.Image SalesOrders32
		{
			get
			{
				// Nothing is cached here, so each access decodes the resource again and returns a
				// distinct Bitmap that the caller may dispose. The next two properties behave the
				// same way.
				return LoadImage("SalesOrders", new System.Drawing.Size(32, 32));
			}
		}


		static public System.Drawing.Image RunningSalesOrders32
		{
			get
			{
				return LoadImage("RunningSalesOrders", new System.Drawing.Size(32, 32));
			}
		}

		static public System.Drawing.Image PurchaseOrders32
		{
			get
			{
				return LoadImage("PurchaseOrders", new System.Drawing.Size(32, 32));
			}
		}

		static public System.Drawing.Image VeldazoLogo72Dpi
		{
			get
			{
				System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
				System.IO.Stream myStream = myAssembly.GetManifestResourceStream("Veldazo.VeldazoLogo72Dpi.bmp");
				// The bitmap file is read directly rather than through Icon, with false turning
				// off embedded color correction. The stream stays open because the Bitmap depends
				// on it.
				System.Drawing.Bitmap i = new System.Drawing.Bitmap(myStream, false);
				return (i);
			}
		}
	}
}
