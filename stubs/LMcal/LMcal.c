/* Stand-in for LMcal.dll, the booking calendar's native renderer: it draws nothing, but keeps the rooms, months and bookings it is handed as a grid and answers where a point falls on it. */
#include <stdlib.h>
#include <string.h>

typedef struct { char *no, *desc, *type, *txt; } lm_room;
typedef struct { int folio; char *room; int arr, dep; char *label, *txt; } lm_book;
typedef struct { char *room; int from, to; } lm_aloc;
typedef struct { int folio; char rmno[777], txt[777]; } lm_where;

/* One calendar: its drawing area, cell size, loaded months, first shown day and room row, display mode and what it was handed. */
typedef struct {
	void *wnd;
	int lines, minX, maxX, minY, maxY, calX, calY;
	int do3D, size, cell;
	int first, last, centre, day, top;
	int mode;
	char *typ, *text;
	lm_room *rooms;
	int nrooms;
	lm_book *books;
	int nbooks;
	lm_aloc *alocs;
	int nalocs;
	int drag;
	lm_where where;
} lm_cal;

/* Days since 1970-01-01 of a date; the month may run from 0 to 13, the day past the month's end. */
static int lm_days(int y, int m, int d)
{
	int era, yoe, doy;
	if (m < 1) { m += 12; y--; }
	if (m > 12) { m -= 12; y++; }
	y -= m <= 2;
	era = (y >= 0 ? y : y - 399) / 400;
	yoe = y - era * 400;
	doy = (153 * (m + (m > 2 ? -3 : 9)) + 2) / 5 + d - 1;
	return era * 146097 + yoe * 365 + yoe / 4 - yoe / 100 + doy - 719468;
}

/* The date of a day counted by lm_days. */
static void lm_date(int z, int *y, int *m, int *d)
{
	int era, doe, yoe, doy, mp;
	z += 719468;
	era = (z >= 0 ? z : z - 146096) / 146097;
	doe = z - era * 146097;
	yoe = (doe - doe / 1460 + doe / 36524 - doe / 146096) / 365;
	doy = doe - (365 * yoe + yoe / 4 - yoe / 100);
	mp = (5 * doy + 2) / 153;
	*d = doy - (153 * mp + 2) / 5 + 1;
	*m = mp < 10 ? mp + 3 : mp - 9;
	*y = yoe + era * 400 + (*m <= 2);
}

static char *lm_dup(const char *s)
{
	return strdup(s ? s : "");
}

/* Copies at most 776 bytes (the control's buffers hold 777), not cutting a UTF-8 character. */
static void lm_copy(char *dst, const char *src)
{
	size_t n = strlen(src);
	if (n > 776)
	{
		n = 776;
		while (n > 0 && ((unsigned char)src[n] & 0xC0) == 0x80) n--;
	}
	memcpy(dst, src, n);
	dst[n] = 0;
}

static int lm_room_find(lm_cal *h, const char *no)
{
	int i;
	for (i = 0; i < h->nrooms; i++) if (strcmp(h->rooms[i].no, no) == 0) return i;
	return -1;
}

/* Whether room r starts a row: every room, only the rooms of the chosen type (mode 1), or the first room of each type (mode 2, availability). */
static int lm_is_row(lm_cal *h, int r)
{
	int i;
	if (h->mode == 1) return strcmp(h->rooms[r].type, h->typ) == 0;
	if (h->mode != 2) return 1;
	for (i = 0; i < r; i++) if (strcmp(h->rooms[i].type, h->rooms[r].type) == 0) return 0;
	return 1;
}

static int lm_rows(lm_cal *h)
{
	int r, n = 0;
	for (r = 0; r < h->nrooms; r++) n += lm_is_row(h, r);
	return n;
}

/* The room that starts the given row, -1 past the last row. */
static int lm_row_room(lm_cal *h, int row)
{
	int r;
	for (r = 0; r < h->nrooms; r++) if (lm_is_row(h, r) && row-- == 0) return r;
	return -1;
}

static lm_book *lm_booked(lm_cal *h, const char *no, int day)
{
	int i;
	for (i = h->nbooks - 1; i >= 0; i--)
		if (day >= h->books[i].arr && day < h->books[i].dep && strcmp(h->books[i].room, no) == 0) return &h->books[i];
	return NULL;
}

static int lm_aloced(lm_cal *h, const char *no, int day)
{
	int i;
	for (i = 0; i < h->nalocs; i++)
		if (day >= h->alocs[i].from && day <= h->alocs[i].to && strcmp(h->alocs[i].room, no) == 0) return 1;
	return 0;
}

/* Keeps the shown rows and days inside the rooms and the loaded months. */
static void lm_fit(lm_cal *h)
{
	int maxTop = lm_rows(h) - (h->maxY - h->calY) / h->cell;
	int maxDay = h->last - (h->maxX - h->calX) / h->cell + 1;
	if (h->top > maxTop) h->top = maxTop;
	if (h->top < 0) h->top = 0;
	if (h->day > maxDay) h->day = maxDay;
	if (h->day < h->first) h->day = h->first;
}

/* Moves the grid by rows and days; 1 when it moved. */
static int lm_pan(lm_cal *h, int rows, int days)
{
	int top = h->top, day = h->day;
	h->top += rows;
	h->day += days;
	lm_fit(h);
	return h->top != top || h->day != day;
}

static void lm_clear_months(lm_cal *h)
{
	int i;
	for (i = 0; i < h->nbooks; i++)
	{
		free(h->books[i].room);
		free(h->books[i].label);
		free(h->books[i].txt);
	}
	for (i = 0; i < h->nalocs; i++) free(h->alocs[i].room);
	free(h->books);
	free(h->alocs);
	h->books = NULL;
	h->alocs = NULL;
	h->nbooks = h->nalocs = 0;
}

static void lm_drop_rooms(lm_cal *h, int from)
{
	int i;
	for (i = from; i < h->nrooms; i++)
	{
		free(h->rooms[i].no);
		free(h->rooms[i].desc);
		free(h->rooms[i].type);
		free(h->rooms[i].txt);
	}
	if (from < h->nrooms) h->nrooms = from;
}

/* Opens a calendar of up to `lines` rooms on the area minX..maxX, minY..maxY, days from calX and rooms from calY. */
lm_cal *LMcal_DllLoad(void *hWnd, int lines, int minX, int maxX, int minY, int maxY, int calX, int calY)
{
	lm_cal *h = calloc(1, sizeof(lm_cal));
	if (!h) return NULL;
	h->wnd = hWnd;
	h->lines = lines;
	h->minX = minX;
	h->maxX = maxX;
	h->minY = minY;
	h->maxY = maxY;
	h->calX = calX;
	h->calY = calY;
	h->size = h->cell = 25;
	h->last = -1;
	h->typ = lm_dup("");
	h->text = lm_dup("");
	h->drag = -1;
	return h;
}

void LMcal_DllDrop(lm_cal *h)
{
	if (!h) return;
	lm_clear_months(h);
	lm_drop_rooms(h, 0);
	free(h->rooms);
	free(h->typ);
	free(h->text);
	free(h);
}

/* Sets how many rooms the calendar holds, dropping those past it. */
void LMcal_DllChangeRooms(lm_cal *h, int rooms)
{
	h->lines = rooms;
	lm_drop_rooms(h, rooms < 0 ? 0 : rooms);
	lm_fit(h);
}

/* Loads the month before, the centre month and the month after; their bookings and allocations come anew. Returns the days loaded. */
int LMcal_MnthsLoad(lm_cal *h, int centreM, int centreY)
{
	int centre = lm_days(centreY, centreM, 1);
	lm_clear_months(h);
	h->first = lm_days(centreY, centreM - 1, 1);
	h->last = lm_days(centreY, centreM + 2, 1) - 1;
	if (centre != h->centre) h->day = centre;
	h->centre = centre;
	lm_fit(h);
	return h->last - h->first + 1;
}

/* Lays the grid out again (nothing is drawn); 1 when months are loaded. */
int LMcal_MnthsRedraw(lm_cal *h, int do_redraw)
{
	lm_fit(h);
	return h->last >= h->first;
}

/* Adds a room as the next row, while the calendar has room for it. */
void LMcal_RoomAdd(lm_cal *h, const char *roomno, const char *roomdesc, const char *roomtype, const char *txt, int rbRGB, int dlRGB, int dbRGB)
{
	lm_room *rooms;
	if (h->nrooms >= h->lines) return;
	rooms = realloc(h->rooms, (h->nrooms + 1) * sizeof(lm_room));
	if (!rooms) return;
	h->rooms = rooms;
	rooms[h->nrooms].no = lm_dup(roomno);
	rooms[h->nrooms].desc = lm_dup(roomdesc);
	rooms[h->nrooms].type = lm_dup(roomtype);
	rooms[h->nrooms].txt = lm_dup(txt);
	h->nrooms++;
}

void LMcal_RoomsClear(lm_cal *h)
{
	lm_drop_rooms(h, 0);
}

/* Keeps a booking of a room from arrival to departure (the departure day stays free); 0 when kept, 1 when its room is not in the grid or its stay misses the loaded months. */
int LMcal_BookAdd(lm_cal *h, int folio, const char *roomno, int aM, int aD, int aY, int dM, int dD, int dY, const char *label, const char *txt, int italic, int bigr, int bold, int lRGB, int bRGB)
{
	int arr = lm_days(aY, aM, aD), dep = lm_days(dY, dM, dD);
	lm_book *books;
	if (lm_room_find(h, roomno) < 0 || dep <= arr || dep <= h->first || arr > h->last) return 1;
	books = realloc(h->books, (h->nbooks + 1) * sizeof(lm_book));
	if (!books) return 1;
	h->books = books;
	books[h->nbooks].folio = folio;
	books[h->nbooks].room = lm_dup(roomno);
	books[h->nbooks].arr = arr;
	books[h->nbooks].dep = dep;
	books[h->nbooks].label = lm_dup(label);
	books[h->nbooks].txt = lm_dup(txt);
	h->nbooks++;
	return 0;
}

/* Keeps an allocation of a room from its first to its last day. */
void LMcal_AlocAdd(lm_cal *h, const char *roomno, int aY1, int aM1, int aD1, int aY2, int aM2, int aD2)
{
	int from = lm_days(aY1, aM1, aD1), to = lm_days(aY2, aM2, aD2);
	lm_aloc *alocs;
	if (lm_room_find(h, roomno) < 0 || to < from || to < h->first || from > h->last) return;
	alocs = realloc(h->alocs, (h->nalocs + 1) * sizeof(lm_aloc));
	if (!alocs) return;
	h->alocs = alocs;
	alocs[h->nalocs].room = lm_dup(roomno);
	alocs[h->nalocs].from = from;
	alocs[h->nalocs].to = to;
	h->nalocs++;
}

/* Makes the cells bigger; returns the cell size. */
int LMcal_ZoomIn(lm_cal *h)
{
	if (h->cell + 5 <= 100) h->cell += 5;
	lm_fit(h);
	return h->cell;
}

void LMcal_ZoomOut(lm_cal *h)
{
	if (h->cell - 5 >= 5) h->cell -= 5;
	lm_fit(h);
}

/* Back to the set cell size, the first room and the centre month's first day. */
void LMcal_ZoomReset(lm_cal *h)
{
	h->cell = h->size;
	h->top = 0;
	h->day = h->centre;
	lm_fit(h);
}

int LMcal_WeekLeft(lm_cal *h)
{
	return lm_pan(h, 0, -7);
}

int LMcal_WeekRight(lm_cal *h)
{
	return lm_pan(h, 0, 7);
}

int LMcal_DayLeft(lm_cal *h)
{
	return lm_pan(h, 0, -1);
}

int LMcal_DayRight(lm_cal *h)
{
	return lm_pan(h, 0, 1);
}

int LMcal_RoomUp(lm_cal *h, int rms)
{
	return lm_pan(h, -rms, 0);
}

int LMcal_RoomDown(lm_cal *h, int rms)
{
	return lm_pan(h, rms, 0);
}

/* What lies at a point: 4 a booking (its folio, room, day), 1 a free cell (its room and day), 6 a room's name column (the room; its type in the text) or,
   in availability mode, a room type's row (a room of that type free on the day, if any); 0 nothing. `details` then points at the room and text. */
int LMcal_Where2(lm_cal *h, int mousX, int mousY, int *folio, lm_where **details, int *D, int *M, int *Y, const char *avstr)
{
	int r, day = 0, ret;
	lm_book *b;
	lm_where *w = &h->where;
	*folio = w->folio = -1;
	*details = NULL;
	*D = *M = *Y = 0;
	w->rmno[0] = w->txt[0] = 0;
	if (mousX < h->minX || mousX >= h->maxX || mousY < h->calY || mousY >= h->maxY) return 0;
	r = lm_row_room(h, h->top + (mousY - h->calY) / h->cell);
	if (r < 0) return 0;
	if (mousX >= h->calX)
	{
		day = h->day + (mousX - h->calX) / h->cell;
		if (day > h->last) return 0;
		lm_date(day, Y, M, D);
	}
	lm_copy(w->txt, h->rooms[r].type);
	if (h->mode == 2)
	{
		ret = 6;
		if (mousX >= h->calX)
			for (; r < h->nrooms; r++)
				if (strcmp(h->rooms[r].type, w->txt) == 0 && !lm_booked(h, h->rooms[r].no, day))
				{
					lm_copy(w->rmno, h->rooms[r].no);
					break;
				}
	}
	else
	{
		lm_copy(w->rmno, h->rooms[r].no);
		if (mousX < h->calX) ret = 6;
		else if ((b = lm_booked(h, h->rooms[r].no, day)) != NULL)
		{
			ret = 4;
			*folio = w->folio = b->folio;
			lm_copy(w->txt, b->txt);
		}
		else
		{
			ret = 1;
			lm_copy(w->txt, h->rooms[r].txt);
			if (lm_aloced(h, h->rooms[r].no, day) && strlen(w->txt) < 760) strcat(w->txt, " - Allocated");
		}
	}
	*details = w;
	return ret;
}

/* The room and text of the last LMcal_Where2 answer; 0 without one. */
int LMcal_WhereTxtGet(lm_where *details, char *rmno, char *txt)
{
	if (!details) return 0;
	strcpy(rmno, details->rmno);
	strcpy(txt, details->txt);
	return 1;
}

/* Display mode: 0 all rooms, 1 only rooms of type `typ`, 2 availability (a row a room type), 3 balances. */
void LMcal_DispModeSet(lm_cal *h, int mde, const char *typ)
{
	h->mode = mde;
	free(h->typ);
	h->typ = lm_dup(typ);
	lm_fit(h);
}

/* Sets the look and the cell size. */
void LMcal_DispFeelSet(lm_cal *h, int do3D, int size)
{
	h->do3D = do3D;
	if (size > 0) h->size = h->cell = size;
	lm_fit(h);
}

/* Keeps the message shown over the calendar ("" clears it). */
void LMcal_PutText(lm_cal *h, const char *txt)
{
	free(h->text);
	h->text = lm_dup(txt);
}

/* Starts dragging the booking of the last LMcal_Where2 answer, or ends the drag. */
void LMcal_WhereDrag(lm_cal *h, int start)
{
	h->drag = start ? h->where.folio : -1;
}
