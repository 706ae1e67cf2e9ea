/* Stand-in for the Windows calls that ScreenSaverUtils makes, for Linux under Mono: gdi32.dll's
   CreateCompatibleBitmap and DeleteObject, built on libgdiplus (whose bitmap pointers Mono's
   Graphics.GetHdc and Image.FromHbitmap hand around), and wininet.dll's InternetGetConnectedState. */
#include <stdio.h>

extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, unsigned char *scan0, void **bitmap);
extern int GdipDisposeImage(void *image);

#define PixelFormat32bppARGB 0x26200A
#define INTERNET_CONNECTION_LAN 0x02

/* A new width by height bitmap; ARGB, so that MakeTransparent can clear its alpha. */
void *CreateCompatibleBitmap(void *hdc, int width, int height)
{
	void *bitmap = NULL;
	GdipCreateBitmapFromScan0(width, height, 0, PixelFormat32bppARGB, NULL, &bitmap);
	return bitmap;
}

int DeleteObject(void *object)
{
	return GdipDisposeImage(object) == 0;
}

/* Connected when this machine has a default route: a line of /proc/net/route with destination 0. */
int InternetGetConnectedState(unsigned int *flags, unsigned int reserved)
{
	char line[256], name[64];
	unsigned long destination;
	int connected = 0;
	FILE *routes = fopen("/proc/net/route", "r");
	if (routes)
	{
		while (!connected && fgets(line, sizeof line, routes))
			connected = sscanf(line, "%63s %lx", name, &destination) == 2 && destination == 0;
		fclose(routes);
	}
	*flags = connected ? INTERNET_CONNECTION_LAN : 0;
	return connected;
}
