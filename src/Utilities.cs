/*
 * Provides string scanners that read from a shared cursor, advancing it in place so calls can be
 * chained through a text.
 */
using UnityEngine;

public class Utilities
{
    public static string ReadTill( string file , char[] until , ref int start )
    {
        // Returns text up to, not including, the first until character, leaving start on it;
        // "ab,cd" with ',' from 0 gives "ab", start 2.
        int starting = start;
        while( start < file.Length )
        {
            if( file[ start ] == '\0' )
            {
                return file.Substring( starting , ( start - starting + 1 ) );
            }
            for( int i = 0; i < until.Length; i++ )
            {
                if( file[ start ] == until[ i ] )
                {
                    string outString = file.Substring( starting , ( start - starting ) );
                    return outString;
                }
            }
            start += 1;
        }
        if( start == file.Length )
        {
            return file.Substring( starting , ( start - starting ) );
        }
        // Reached only when start begins past the end.
        return "fail till";
    }
    public static string ReadSkip( string file , char[] skip , ref int start )
    {
        // Returns the run of skip characters and leaves start on the first other one; "  ab" with
        // ' ' gives "  ", start 2.
        int starting = start;
        while( start < file.Length )
        {
            if( file[ start ] == '\0' )
            {
                return file.Substring( starting , ( start - starting + 1 ) );
            }
            for( int i = 0; i < skip.Length; i++ )
            {
                if( file[ start ] != skip[ i ] )
                {
                    if( i < skip.Length - 1 )
                    {
                        continue;
                    }
                    else
                    {
                        string outString = file.Substring( starting , ( start - starting ) );
                        return outString;

                    }
                }
                else
                {
                    break;
                }
            }
            start += 1;
        }
        // Text ending mid-run returns this marker instead.
        return "fail skip";
    }
}
