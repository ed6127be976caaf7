using UnityEngine;

public class NormalPostProcessor
{
    /// <summary>
    /// The output is gray with the source green in RGB and the source red in alpha; source blue is
    /// dropped. The source must be readable.
    /// </summary>
    public static Texture2D ProcessNormal( Texture2D tex )
    {
        // Built without mipmaps.
        Texture2D tTexProcessed = new Texture2D( tex.width, tex.height, TextureFormat.ARGB32, false );

        {
            Color HowtoProcess = new Color();
            // go through and change the pixels into the format we need.
            for( int row = 0; row < tex.width; row++ )
            {
                for( int col = 0; col < tex.height; col++ )
                {
                    // change this to all be one channel that contains the same data
                    HowtoProcess.r = tex.GetPixel( row , col ).g;
                    HowtoProcess.g = HowtoProcess.r;
                    HowtoProcess.b = HowtoProcess.r;

                    // swap the red channel to be in the alpha channel.
                    HowtoProcess.a = tex.GetPixel( row , col ).r;

                    // set the pixel
                    tTexProcessed.SetPixel( row , col , HowtoProcess );
                }
            }
            // Uploads the SetPixel changes to the GPU.
            tTexProcessed.Apply();
        }
        return tTexProcessed;
    }
}
