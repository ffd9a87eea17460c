/*
 * Stand-in for coredll.dll, the Windows CE system library, which does not exist off the device.
 * NumericTextBox and DigitTextBox import GetFocus and SendMessage from it to select a box's text
 * when it gets focus; here both do nothing, and the code uses neither result.
 * Built into libcoredll.so beside fCalc.exe, where Mono finds it for DllImport("coredll.dll").
 */
#include <stdint.h>

void *GetFocus(void)
{
	return 0;
}

int32_t SendMessage(void *hwnd, uint32_t message, uint32_t wParam, uint32_t lParam)
{
	return 0;
}
