/*
 * Stand-in for the two user32.dll calls the program makes (Form_Main.cs), which Linux lacks.
 * MessageBoxTimeout hands the caption and text on to the person on standard error and returns
 * as a box that timed out does; GetForegroundWindow has no window to give.
 * Built by src/Welvevia.csproj with gcc and mapped in src/App.config.
 */
#include <stdio.h>
#include <stdint.h>

#define MB_TIMEDOUT 32000

int MessageBoxTimeout(void *hWnd, const char *text, const char *caption, unsigned int type,
                      int16_t languageId, int32_t milliseconds)
{
    fprintf(stderr, "[%s] %s\n", caption ? caption : "", text ? text : "");
    fflush(stderr);
    return MB_TIMEDOUT;
}

void *GetForegroundWindow(void)
{
    return NULL;
}
