/*
 * Stand-in for Windows' cards.dll, the renderer that Card.cs imports (built as libcards.so,
 * which Mono loads for DllImport("cards.dll")). It is not the real card art: it draws plain
 * cards through libgdiplus on the Graphics that Mono hands over as the HDC.
 *   face: a white card with a border and its rank and suit, red or black
 *   back: a card filled in a colour chosen by the back's number
 *   highlighted face: the face inverted
 *   empty card: an outline in the given colour
 */
#include <stdint.h>

typedef struct { float x, y, w, h; } RectF;

extern int GdipCreateSolidFill(uint32_t argb, void **brush);
extern int GdipFillRectangleI(void *g, void *brush, int x, int y, int w, int h);
extern int GdipCreatePen1(uint32_t argb, float width, int unit, void **pen);
extern int GdipDrawRectangleI(void *g, void *pen, int x, int y, int w, int h);
extern int GdipGetGenericFontFamilySansSerif(void **family);
extern int GdipCreateFont(void *family, float size, int style, int unit, void **font);
extern int GdipDrawString(void *g, const uint16_t *text, int length, void *font,
                          const RectF *rect, void *format, void *brush);
extern int GdipDeleteBrush(void *brush);
extern int GdipDeletePen(void *pen);
extern int GdipDeleteFont(void *font);
extern int GdipReleaseDC(void *g, void *hdc);
extern int GdipGetDC(void *g, void **hdc);

#define CARD_WIDTH 71
#define CARD_HEIGHT 97
#define UNIT_PIXEL 2
#define WHITE 0xFFFFFFFFu
#define BLACK 0xFF000000u
#define RED 0xFFCC0000u

enum { MODE_FACE = 0, MODE_BACK = 1, MODE_HIGHLIGHT = 2, MODE_EMPTY = 3 };

static const uint32_t backColours[] = {
	0xFF1F3F9Fu, 0xFF9F1F1Fu, 0xFF1F7F3Fu, 0xFF7F1F7Fu, 0xFF9F6F1Fu, 0xFF1F7F7Fu,
	0xFF3F3F3Fu, 0xFF5F3F1Fu, 0xFF3F6FCFu, 0xFFCF4F4Fu, 0xFF4FAF4Fu, 0xFFAF4FAFu,
	0xFFCF9F2Fu, 0xFF2FAFAFu, 0xFF7F7F7Fu, 0xFF1F1F5Fu
};

static void fill(void *g, uint32_t argb, int x, int y, int w, int h)
{
	void *brush;
	if (GdipCreateSolidFill(argb, &brush) == 0) {
		GdipFillRectangleI(g, brush, x, y, w, h);
		GdipDeleteBrush(brush);
	}
}

static void outline(void *g, uint32_t argb, int x, int y, int w, int h)
{
	void *pen;
	if (GdipCreatePen1(argb, 1.0f, UNIT_PIXEL, &pen) == 0) {
		GdipDrawRectangleI(g, pen, x, y, w - 1, h - 1);
		GdipDeletePen(pen);
	}
}

static void text(void *g, uint32_t argb, int x, int y, const uint16_t *s, int n)
{
	void *family, *font, *brush;
	RectF rect = { (float)x + 4, (float)y + 4, CARD_WIDTH - 8, 40 };
	if (GdipGetGenericFontFamilySansSerif(&family) != 0
	    || GdipCreateFont(family, 16.0f, 1, UNIT_PIXEL, &font) != 0)
		return;
	if (GdipCreateSolidFill(argb, &brush) == 0) {
		GdipDrawString(g, s, n, font, &rect, 0, brush);
		GdipDeleteBrush(brush);
	}
	GdipDeleteFont(font);
}

/* card = rank * 4 + suit; suits Clubs, Diamonds, Hearts, Spades; ranks Ace .. King */
static void face(void *g, int x, int y, int w, int h, int card, int inverted)
{
	static const char *ranks[] = { "A", "2", "3", "4", "5", "6", "7", "8", "9", "10", "J", "Q", "K" };
	static const uint16_t suits[] = { 0x2663, 0x2666, 0x2665, 0x2660 };
	uint16_t label[4];
	int n = 0, suit = card % 4, red = (suit == 1 || suit == 2);
	const char *r = ranks[(card / 4) % 13];
	while (*r)
		label[n++] = (uint16_t)*r++;
	label[n++] = suits[suit];
	fill(g, inverted ? BLACK : WHITE, x, y, w, h);
	outline(g, inverted ? WHITE : BLACK, x, y, w, h);
	text(g, red ? (inverted ? 0xFF33FFFFu : RED) : (inverted ? WHITE : BLACK), x, y, label, n);
}

static void back(void *g, int x, int y, int w, int h, int backIndex)
{
	int n = sizeof backColours / sizeof backColours[0];
	fill(g, WHITE, x, y, w, h);
	fill(g, backColours[((backIndex % n) + n) % n], x + 4, y + 4, w - 8, h - 8);
	outline(g, BLACK, x, y, w, h);
}

int cdtInit(int *width, int *height)
{
	*width = CARD_WIDTH;
	*height = CARD_HEIGHT;
	return 1;
}

void cdtTerm(void)
{
}

int cdtDrawExt(void *hdc, int x, int y, int dx, int dy, int card, int mode, uint32_t color)
{
	void *g = hdc;
	GdipReleaseDC(g, hdc);
	switch (mode) {
	case MODE_FACE:
	case MODE_HIGHLIGHT:
		face(g, x, y, dx, dy, card, mode == MODE_HIGHLIGHT);
		break;
	case MODE_BACK:
		back(g, x, y, dx, dy, card);
		break;
	case MODE_EMPTY:
		/* color is a Win32 COLORREF, 0x00BBGGRR, as cards.dll takes it */
		outline(g, 0xFF000000u | (color & 0xFFu) << 16 | (color & 0xFF00u) | (color >> 16 & 0xFFu),
		        x, y, dx, dy);
		break;
	}
	GdipGetDC(g, &hdc);
	return 1;
}

int cdtDraw(void *hdc, int x, int y, int card, int mode, uint32_t color)
{
	return cdtDrawExt(hdc, x, y, CARD_WIDTH, CARD_HEIGHT, card, mode, color);
}

int cdtAnimate(void *hdc, int cardback, int x, int y, int frame)
{
	return cdtDraw(hdc, x, y, cardback, MODE_BACK, 0);
}
