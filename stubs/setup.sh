#!/usr/bin/env bash
# Installs and starts what the library needs to build, run and be tested on Debian, idempotently:
# - Mono (mono-complete, libgdiplus) to run the net48 build, Xvfb for what needs a display;
# - the printer stand-in: CUPS with the cups-pdf backend and two label queues, a Brother QL550
#   (paper "62mm") and a Dymo LabelWriter 400 (paper "30320 Address"), that write each job as a PDF;
# - the FTP server: Debian's pyftpdlib on 127.0.0.1:2121, user veldazo, password veldazo.
set -eu

packages="mono-complete libgdiplus xvfb xauth cups printer-driver-cups-pdf poppler-utils python3-pyftpdlib"
missing=""
for p in $packages; do
	dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi

# Printer stand-in: cups-pdf's own PPD with one label paper added; its jobs land as PDFs in $HOME/PDF.
lpstat -r 2>/dev/null | grep -q "is running" || cupsd
for i in $(seq 50); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.2; done
add_label_queue() { # queue, keyword, text, width and height in points
	ppd=$(mktemp)
	setsize="\"<</PageSize[$4 $5]/ImagingBBox null>>setpagedevice\""
	sed -e "s|^\*DefaultPageSize: .*|*DefaultPageSize: $2\n*PageSize $2/$3: $setsize|" \
		-e "s|^\*DefaultPageRegion: .*|*DefaultPageRegion: $2\n*PageRegion $2/$3: $setsize|" \
		-e "s|^\*DefaultImageableArea: .*|*DefaultImageableArea: $2\n*ImageableArea $2/$3: \"0 0 $4 $5\"|" \
		-e "s|^\*DefaultPaperDimension: .*|*DefaultPaperDimension: $2\n*PaperDimension $2/$3: \"$4 $5\"|" \
		/usr/share/ppd/cups-pdf/CUPS-PDF_noopt.ppd > "$ppd"
	lpadmin -p "$1" -E -v cups-pdf:/ -P "$ppd"
	rm -f "$ppd"
}
add_label_queue BrotherQL550 62mm 62mm 176 283
add_label_queue DymoLabelWriter400 w79h252 "30320 Address" 79 252
lpadmin -d BrotherQL550

# FTP server, in the background while nothing listens on its port.
if ! (exec 3<>/dev/tcp/127.0.0.1/2121) 2>/dev/null; then
	mkdir -p /tmp/veldazo-ftp
	setsid nohup /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -w -d /tmp/veldazo-ftp -u veldazo -P veldazo >/tmp/veldazo-ftp.log 2>&1 < /dev/null &
	for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/2121) 2>/dev/null && break; sleep 0.2; done
fi
