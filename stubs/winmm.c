/* Stand-in for the sound device behind winmm.dll's PlaySound (displayer.sound.Play).
   It plays nothing: it answers 1 when the named sound file can be read, else 0. */
#include <stdio.h>

int PlaySound(const char *sound, void *module, int flags)
{
    FILE *f = sound ? fopen(sound, "rb") : NULL;
    if (!f)
        return 0;
    fclose(f);
    return 1;
}
