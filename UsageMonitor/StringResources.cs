using System;

/// <summary>
/// The program's hidden string table: SQL texts, JSON keys, formats and labels, looked up by
/// number. The table is not part of this source, so every lookup fails.
/// </summary>
public static class StringResources
{
    public static string GetString(int id)
    {
        throw new NotSupportedException("String " + id + " was asked for, but the string table is not part of this source.");
    }
}
