/* Stands in for user32.dll's SendMessage, which Mono lacks off Windows: FormEasySetting sets its
   progress bar's state (PBM_SETSTATE) with it. Nothing here draws that state; the call only returns. */
#include <stdint.h>

intptr_t SendMessageW(void *hWnd, uint32_t Msg, uint32_t wParam, intptr_t lParam)
{
	return 0;
}
