/*
 * Shows a smoothed frame rate on a UI Text, recomputed every fifth frame. It colours the text by
 * the latest single sample: red below 20, yellow below 40, green below 59, blue otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
public class FPS_display : MonoBehaviour {

    private int fps;
    private float prevFps1, prevFps2, prevFps3, prevFps4, prevFps5;
    private int count = 0;
    public Text fps_Text;

    void Update()
    {
        if (count >= 5)
        {            
            fps = (int)(1 / Time.deltaTime);
            count = 0;
            // The int cast applies to the sum before the division, so the average truncates:
            // samples 50, 50, 50, 50, 50, 40 give 290 / 6 = 48.
            var avg = (int)(fps + prevFps1 + prevFps2 + prevFps3 + prevFps4 + prevFps5) / 6;
            fps_Text.text = "FPS: " + avg;
        }
        if( fps < 20)
        {
            fps_Text.color = Color.red;
        }
        else
        {
            if( fps < 40)
            {
                fps_Text.color = Color.yellow;
            }
            else
            {
                if( fps < 59)
                {
                    fps_Text.color = Color.green;
                }
                else
                {
                    fps_Text.color = Color.blue;
                }
            }
        }
        prevFps5 = prevFps4;
        prevFps4 = prevFps3;
        prevFps3 = prevFps2;
        prevFps2 = prevFps1;
        prevFps1 = fps;
        count++;


    }
}
