/* Stand-in for the program's native hook library (MaxToHook32.dll, injected by Windows into other
   programs): keeps what it is given and writes one line per call to standard error. */
#include <stdio.h>

typedef struct { int left, top, right, bottom; } RECT;

static unsigned long main_window;
static int modifier_key, alternative_key, passive_mode;
static RECT areas[16];
static unsigned area_count;

int SetHook(unsigned long hwnd, int modifier, int alternative)
{
	main_window = hwnd;
	modifier_key = modifier;
	alternative_key = alternative;
	fprintf(stderr, "MaxToHook32: SetHook hwnd=0x%lx modifier=%d alternative=%d\n", hwnd, modifier, alternative);
	return 1;
}

int ClearHook(unsigned long hwnd)
{
	int hooked = main_window == hwnd;
	if (hooked) main_window = 0;
	fprintf(stderr, "MaxToHook32: ClearHook hwnd=0x%lx\n", hwnd);
	return hooked;
}

void SetPassiveMode(int passive)
{
	passive_mode = passive;
	fprintf(stderr, "MaxToHook32: SetPassiveMode %d\n", passive);
}

void SetDisabledAreas(const RECT *r, unsigned count)
{
	char line[1024];
	unsigned i;
	int n = snprintf(line, sizeof line, "MaxToHook32: SetDisabledAreas %u:", count);
	for (area_count = 0, i = 0; i < count; i++) {
		if (i < 16) areas[area_count++] = r[i];
		if (n < (int)sizeof line) n += snprintf(line + n, sizeof line - n, " (%d,%d)-(%d,%d)", r[i].left, r[i].top, r[i].right, r[i].bottom);
	}
	fprintf(stderr, "%s\n", line);
}
