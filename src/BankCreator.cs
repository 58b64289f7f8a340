/*
 * Groups two static methods taking FMOD Studio bank types; both return without doing anything.
 */
using FMOD.Studio;
public class BankCreator
{
    public static void CreateBank()
    {
        
    }
    public static void LoadBank(Bank? bank)
    {
        
    }
}
