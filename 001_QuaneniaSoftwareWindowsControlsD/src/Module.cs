internal class Module
{
    internal static string DecodeString(string encoded, int seed)
    {
        char[] chars = encoded.ToCharArray();
        int key = 1017746436 + seed;
        for (int index = 0; index < chars.Length; index++)
        {
            short value = (short)chars[index];
            byte low = (byte)(value & 255 ^ key++);
            byte high = (byte)(value >> 8 ^ key++);
            chars[index] = (char)(low << 8 | high);
        }
        return string.Intern(new string(chars));
    }
}
