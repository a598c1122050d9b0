/*
 * Holds the accessor through which every literal of the program passes. The literals are kept in
 * their stored form, and Decode hands each one back as given.
 */
public static class StringDecoder
{
    public static string Decode(string s)
    {
        return s;
    }
}
