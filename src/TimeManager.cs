/*
 * Splits the fixed-step loop into static events: OnUpdate30fps on every 2nd step, OnUpdate20fps
 * every 3rd, OnUpdate15fps every 4th, OnUpdate1fps every 60th, and OnUpdate60fps on every step.
 * OnUpdate60fps fires after the others in the same step, so a subscriber to both 60 and 30 sees
 * its 30 handler run first. Actual rates follow the fixed timestep, and the events are static, so
 * every active instance fires them.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour {

    public delegate void UpdateHandler();
    public static UpdateHandler OnUpdate60fps;
    public static UpdateHandler OnUpdate30fps;
    public static UpdateHandler OnUpdate20fps;
    public static UpdateHandler OnUpdate15fps;
    public static UpdateHandler OnUpdate1fps;
    private int frame30;
    private int frame20;
    private int frame15;
    private int frame1;

    void FixedUpdate() {
        frame30++;
        frame20++;
        frame15++;
        frame1++;
        if (frame30 == 2) {
            frame30 = 0;
            Update30FPS();
        }

        if (frame20 == 3) {
            frame20 = 0;
            Update20FPS();
        }

        if (frame15 == 4) {
            frame15 = 0;
            Update15FPS();
        }

        if (frame1 == 60) {
            frame1 = 0;
            Update1FPS();
        }
        Update60FPS();
    }

    void Update60FPS() {
        if (OnUpdate60fps != null) {
            OnUpdate60fps();
        }
    }

    void Update30FPS() {
        if (OnUpdate30fps != null) {
            OnUpdate30fps();
        }
    }

    void Update20FPS() {
        if (OnUpdate20fps != null) {
            OnUpdate20fps();
        }
    }

    void Update15FPS() {
        if (OnUpdate15fps != null) {
            OnUpdate15fps();
        }
    }

    void Update1FPS() {
        if (OnUpdate1fps != null) {
            OnUpdate1fps();
        }
    }
}
