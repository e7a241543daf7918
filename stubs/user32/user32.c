/* Stand-in for the three User32 calls of BaseControl.BorderStyle, built as libUser32.so for Mono
 * off Windows. SetWindowLong keeps each value per window and index and returns the one before,
 * GetWindowLong gives it back, and SetWindowPos succeeds; no native window is touched. */
#include <stdlib.h>

struct entry { void *window; int index; int value; };

static struct entry *entries;
static int count;

static struct entry *find(void *window, int index, int add)
{
	for (int i = 0; i < count; i++)
		if (entries[i].window == window && entries[i].index == index)
			return &entries[i];
	if (!add)
		return NULL;
	entries = realloc(entries, (count + 1) * sizeof *entries);
	entries[count] = (struct entry){ window, index, 0 };
	return &entries[count++];
}

int GetWindowLong(void *window, int index)
{
	struct entry *e = find(window, index, 0);
	return e ? e->value : 0;
}

int SetWindowLong(void *window, int index, int value)
{
	struct entry *e = find(window, index, 1);
	int before = e->value;
	e->value = value;
	return before;
}

int SetWindowPos(void *window, void *after, int x, int y, int cx, int cy, unsigned flags)
{
	return 1;
}
