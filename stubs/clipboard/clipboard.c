/*
 * Stand-in for the Windows clipboard calls of user32.dll (OpenClipboard, EmptyClipboard,
 * SetClipboardData, GetClipboardData, IsClipboardFormatAvailable, CloseClipboard) and the two
 * metafile calls of gdi32.dll (CopyEnhMetaFile, DeleteEnhMetaFile) that FontFactory's Copy
 * Graphics functions use. Under Mono there is no user32.dll, and libgdiplus lacks the two
 * metafile calls; FontFactory.exe.config maps both names to this library on other systems.
 *
 * The clipboard is held in memory, one handle a format, and keeps the Windows rules the code
 * relies on: data is set and read only while the clipboard is open, SetClipboardData returns
 * the handle it stored, and EmptyClipboard clears it. An enhanced metafile handle under
 * libgdiplus is its GpMetafile, so CopyEnhMetaFile makes a real copy through libgdiplus.
 */
#include <stddef.h>

#define FORMATS 32

typedef int BOOL;
typedef void *HANDLE;

/* libgdiplus */
extern int GdipCreateMetafileFromEmf(HANDLE hEmf, BOOL deleteEmf, HANDLE *metafile);
extern int GdipGetHemfFromMetafile(HANDLE metafile, HANDLE *hEmf);

static BOOL is_open;
static HANDLE data[FORMATS];

BOOL OpenClipboard(HANDLE owner)
{
	if (is_open)
		return 0;
	is_open = 1;
	return 1;
}

BOOL CloseClipboard(void)
{
	if (!is_open)
		return 0;
	is_open = 0;
	return 1;
}

BOOL EmptyClipboard(void)
{
	if (!is_open)
		return 0;
	for (int i = 0; i < FORMATS; i++)
		data[i] = NULL;
	return 1;
}

HANDLE SetClipboardData(unsigned int format, HANDLE handle)
{
	if (!is_open || format >= FORMATS)
		return NULL;
	data[format] = handle;
	return handle;
}

HANDLE GetClipboardData(unsigned int format)
{
	if (!is_open || format >= FORMATS)
		return NULL;
	return data[format];
}

BOOL IsClipboardFormatAvailable(unsigned int format)
{
	return format < FORMATS && data[format] != NULL;
}

HANDLE CopyEnhMetaFile(HANDLE hEmf, const char *fileName)
{
	HANDLE copy = NULL, handle = NULL;
	if (GdipCreateMetafileFromEmf(hEmf, 0, &copy) != 0)
		return NULL;
	GdipGetHemfFromMetafile(copy, &handle);
	return handle;
}

/*
 * Under Mono the handle that FontFactory deletes still belongs to the managed Metafile it came
 * from, which frees it when disposed; freeing it here as well would free it twice.
 */
BOOL DeleteEnhMetaFile(HANDLE hEmf)
{
	return hEmf != NULL;
}
