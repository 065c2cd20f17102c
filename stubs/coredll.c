/* Stand-in for coredll, Windows CE's core library, built as libcoredll.so for Mono. It is no
   display driver: it keeps one contrast level in memory, as the driver would, and prints it to
   standard error at each contrast escape, so Backlight can start and its buttons act here. */
#include <stdio.h>

#define CONTRASTCOMMAND  6149
#define CONTRAST_DEFAULT  128

static int level = CONTRAST_DEFAULT;

/* Any window gives the one screen DC. */
void *GetDC(void *hWnd)
{
	return (void *)1;
}

void ReleaseDC(void *hWnd, void *hDC)
{
}

/* InData[0] is the sub-command, InData[1] its value when cbInData holds it. Returns 0 for an
   escape or sub-command the driver does not handle. */
int ExtEscape(void *hDC, int Escape, int cbInData, int *InData, int cbOutData, int *OutData)
{
	if (Escape != CONTRASTCOMMAND || cbInData < 4)
		return 0;
	int value = cbInData >= 8 ? InData[1] : 0;
	switch (InData[0])
	{
	case 0: break;
	case 1: level = value; break;
	case 2: level += value; break;
	case 3: level -= value; break;
	case 4: level = CONTRAST_DEFAULT; break;
	default: return 0;
	}
	level = level < 0 ? 0 : level > 255 ? 255 : level;
	if (cbOutData >= 4)
		OutData[0] = level;
	fprintf(stderr, "coredll stand-in: contrast %d\n", level);
	return 1;
}
