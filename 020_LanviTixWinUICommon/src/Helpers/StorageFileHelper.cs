/*
 * Hands out sequential numeric names as strings, starting at 1 in each process; the semaphore
 * serializes the read and increment across threads.
 */
namespace LanviTix.WinUI.Common.Helpers;

public static class StorageFileHelper
{
    private static SemaphoreSlim semaphoreSlim = new(1, 1);

    public static long lastName = 1;

    public static string GetNewName()
    {
        semaphoreSlim.Wait();
        try
        {
            var nextNumber = lastName++;
            return nextNumber.ToString();
        }
        finally
        {
            semaphoreSlim.Release();
        }
    }
}
