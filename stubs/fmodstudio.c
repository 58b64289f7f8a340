// Stands in for FMOD Studio's native library: the event count and list of a bank made by SoundTools.LoadBank.
#include <stdint.h>
#include <string.h>

#define FMOD_ERR_INVALID_HANDLE 30

typedef struct
{
    intptr_t count;
    void *events[];
} Bank;

int FMOD_Studio_Bank_GetEventCount(Bank *bank, int *count)
{
    if (!bank)
    {
        return FMOD_ERR_INVALID_HANDLE;
    }
    *count = (int)bank->count;
    return 0;
}

int FMOD_Studio_Bank_GetEventList(Bank *bank, void **array, int capacity, int *count)
{
    if (!bank)
    {
        return FMOD_ERR_INVALID_HANDLE;
    }
    *count = bank->count < capacity ? (int)bank->count : capacity;
    memcpy(array, bank->events, *count * sizeof(void *));
    return 0;
}
