/* Stand-in for Windows' dwmapi.dll: X has no compositor here, so blur-behind is accepted as is. */
typedef struct { unsigned flags; int enable; void *region; int transition; } DWM_BLURBEHIND;

long DwmEnableBlurBehindWindow(unsigned long hwnd, const DWM_BLURBEHIND *bb)
{
	return 0; /* S_OK */
}
