/*
 * Reads endpoint settings from XMLMappings.xml beside the executable and re-reads the file on
 * every call. GetEndPointMappings collects the Name, Url and Token of each EndPoint under every
 * Database element whose Name matches. GetEndPointMapping searches that list.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;


namespace Veldazo
{
	public class HelperXmlMappings
	{

		/// <summary>
		/// Both names compare without regard to case. The first match in file order wins, and null
		/// is returned when none match.
		/// </summary>
		public static EndPointMapping GetEndPointMapping(string databaseName,  string endPointMappingName)
		{
			endPointMappingName = endPointMappingName.ToUpper();
			List<EndPointMapping> endPoints = GetEndPointMappings(databaseName);
			foreach (EndPointMapping a in endPoints)
			{
				if (a.Name.ToUpper() == endPointMappingName)
				{
					return a;
				}
			}
			return null;
		}


		public static List<EndPointMapping> GetEndPointMappings(string databaseName)
		{
			List<EndPointMapping> mappings = new List<EndPointMapping>();
			XmlDocument doc = new XmlDocument();
			// A null resolver stops the loader from fetching external DTDs or entities that the
			// file refers to.
			doc.XmlResolver = null;
			string filePath = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar + "XMLMappings.xml";
			doc.Load(filePath);
			XmlNodeList databases = doc.SelectNodes("Mappings/EndPointMappings/Database");
			foreach (XmlNode database in databases)
			{
				XmlAttributeCollection databaseAttributes = database.Attributes;
				// Several Database elements with the same name all add their endpoints. A missing
				// Name, Url or Token attribute makes the indexer return null, and the InnerText
				// access then throws.
				if (databaseAttributes["Name"].InnerText.ToUpper() == databaseName.ToUpper())
				{

					XmlNodeList endPoints = database.SelectNodes("EndPoint");
					foreach (XmlNode end in endPoints)
					{
						XmlAttributeCollection endPointAttributes = end.Attributes;
						EndPointMapping map = new EndPointMapping();
						map.Name = endPointAttributes["Name"].InnerText;
						map.Url = endPointAttributes["Url"].InnerText;
						map.Token = endPointAttributes["Token"].InnerText;
						mappings.Add(map);
					}
				}
			}
			return mappings;
		}


		public class EndPointMapping
		{
			public string Name { get; set; }
			public string Url { get; set; }
			public string Token { get; set; }
		}
	}
}
