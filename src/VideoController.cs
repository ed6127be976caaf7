/*
 * Wraps a CriManaMovieMaterial player and a screen Animator so that video changes are framed by
 * dissolve triggers. The delays are chained with Invoke by method name, so renaming Dissolved,
 * PlayDelayed or StopDelayed breaks them without a compile error.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class VideoController : MonoBehaviour
{
	// Reference to Cri player
	public CriManaMovieMaterial crimoviemanager;
    public Animator telaoAnim;

    protected int a_dissolveOpen = Animator.StringToHash ("telao_dissolve_open");
    protected int a_dissolveClose = Animator.StringToHash ("telao_dissolve_close");
    protected int a_dissolveForce = Animator.StringToHash ("telao_dissolve_force");

    protected void PlayVideo(string filePath, bool _isLoop)
	{
        // Cancels pending delayed calls so that an earlier stop or play cannot act on the new
        // file.
        this.CancelInvoke ();
        crimoviemanager.player.SetFile(null, filePath, CriMana.Player.SetMode.New);
        crimoviemanager.player.Loop(_isLoop);

        // Playing or Error means the screen already holds a video: Close fades out, Dissolved
        // stops the player 0.3 s later, and PlayDelayed starts the new file 0.3 s after that, 0.6
        // s in all.
        if (crimoviemanager.player.status == CriMana.Player.Status.Playing ||  crimoviemanager.player.status == CriMana.Player.Status.Error)
        {
            Close();
        }
        else
        {
            PlayDelayed();
        }
	}

    protected void PlayVideoIntro(string filePath, bool _isLoop)
    {
        print ("PlayVideoIntro " + filePath);
        this.CancelInvoke ();
        crimoviemanager.Stop();
        crimoviemanager.player.SetFile(null, filePath, CriMana.Player.SetMode.New);
        crimoviemanager.player.Loop(_isLoop);
        Invoke ("PlayDelayed", 0.1f);
    }

    public void Close()
    {
        if (telaoAnim != null)
        {
            telaoAnim.SetTrigger(a_dissolveClose);
        }
        Invoke ("Dissolved", 0.3f);
    }

    private void Dissolved()
    {
        crimoviemanager.Stop();
        Invoke ("PlayDelayed", 0.3f);
    }

    private void PlayDelayed()
    {
        if (telaoAnim != null)
        {
            telaoAnim.SetTrigger(a_dissolveOpen);
        }
        print ("PlayDelayed");
        crimoviemanager.Play();
    }

    protected void StopVideo ()
    {
        if (telaoAnim != null)
        {
            telaoAnim.SetTrigger(a_dissolveClose);
        }

        // The 0.4 s delay lets the close dissolve play before the player stops.
        Invoke ("StopDelayed", 0.4f);
    }

    protected void StopDelayed()
    {
        crimoviemanager.Stop();
    }

    protected void PauseVideo()
    {
        crimoviemanager.Pause(true);
    }
}
