/*
 * Rate-limits menu input with one ready flag per direction for each of two players and one per
 * action button for player 1. A Reset...Delayed call clears its flag and schedules the matching
 * Reset method, which sets the flag true again, so a subclass can act on input only while the flag
 * is true. Direction flags return after delay seconds through Invoke. Action flags return after
 * 0.35 seconds counted by InvokeRealTime.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;



public class NavegationManager: MonoBehaviour
{

	protected bool navDown = true;
	protected bool navUp = true;
	protected bool navLeft = true;
	protected bool navRight = true;

	protected bool navDownP2 = true;
	protected bool navUpP2 = true;
	protected bool navLeftP2 = true;
	protected bool navRightP2 = true;

	protected bool navActionA = true;
    protected bool navActionB = true;
	protected bool navActionY = true;
	


	/// <summary>
	/// Seconds of scaled time before a direction flag is set true again after a move.
	/// </summary>
	public float delay = 0.2f;

    /// <summary>
    /// Re-arms every flag, so a cooldown whose coroutine stopped when the GameObject was
    /// deactivated cannot leave input locked after re-enabling.
    /// </summary>
    void OnEnable()
    {
        
		navDown = true;
		navUp = true;
		navLeft = true;
		navRight = true;

		navDownP2 = true;
		navUpP2 = true;
		navLeftP2 = true;
		navRightP2 = true;


		
		navActionA = true;
        navActionB = true;
		navActionY = true;
	
	}
	
	
	protected void ResetActionADelayed()
	{
		navActionA = false;
		InvokeRealTime ("ResetActionA", 0.35f);
	}

	/// <summary>
	/// Only player 1 has action flags, so any other _player value does nothing.
	/// </summary>
	protected void ResetActionADelayed(int _player)
	{
		if (_player == 1) 
		{
			navActionA = false;
			InvokeRealTime ("ResetActionA", 0.35f);
		}
	}
	
    protected void ResetActionA()
	{		
		navActionA = true;
	}


    protected void ResetActionBDelayed()
    {
        navActionB = false;
        InvokeRealTime("ResetActionB", 0.35f);
    }

    protected void ResetActionBDelayed(int _player)
	{
		if (_player == 1) 
		{
			navActionB = false;
			InvokeRealTime ("ResetActionB", 0.35f);
		}
    }

    void ResetActionB()
    {
        navActionB = true;
    }

	protected void ResetActionYDelayed()
	{
		navActionY = false;
		InvokeRealTime ("ResetActionY", 0.35f);
	}

	protected void ResetActionYDelayed(int _player)
	{
		if (_player == 1) 
		{
			navActionY = false;
			InvokeRealTime ("ResetActionY", 0.35f);
		}
	}

	protected void ResetActionY()
	{
		navActionY = true;
	}


    protected void ResetDownDelayed()
    {
        navDown = false;
        Invoke("ResetDown", delay);
    }

	/// <summary>
	/// Any _player other than 1, such as 2 or 0, uses the P2 flag and timer.
	/// </summary>
	protected void ResetDownDelayed(int _player)
	{
		if (_player == 1) 
		{
			navDown = false;
			Invoke ("ResetDown", delay);
		} 
		else 
		{
			navDownP2 = false;
			Invoke ("ResetDownP2", delay);
		}
    }

    void ResetDown()
    {
        navDown = true;
    }

	void ResetDownP2()
	{
		navDownP2 = true;
	}

    protected void ResetUpDelayed()
    {
        navUp = false;
        Invoke("ResetUp", delay);
    }

	protected void ResetUpDelayed(int _player)
	{
		if (_player == 1) 
		{
			navUp = false;
			Invoke ("ResetUp", delay);
		} 
		else 
		{
			navUpP2 = false;
			Invoke ("ResetUpP2", delay);
		}
    }

    void ResetUp()
    {
        navUp = true;
    }
	void ResetUpP2()
	{
		navUpP2 = true;
	}

    protected void ResetLeftDelayed()
    {
        navLeft = false;
        Invoke("ResetLeft", delay);
    }

	protected void ResetLeftDelayed(int _player)
	{
		if (_player == 1) 
		{
			navLeft = false;
			Invoke ("ResetLeft", delay);
		} 
		else 
		{
			navLeftP2 = false;
			Invoke ("ResetLeftP2", delay);
		}
    }

    void ResetLeft()
    {
        navLeft = true;
    }
	void ResetLeftP2()
	{
		navLeftP2 = true;
	}

    protected void ResetRightDelayed()
    {
        navRight = false;
        Invoke("ResetRight", delay);
    }

	protected void ResetRightDelayed(int _player)
	{
		if (_player == 1) 
		{
			navRight = false;
			Invoke ("ResetRight", delay);
		} 
		else 
		{
			navRightP2 = false;
			Invoke ("ResetRightP2", delay);
		}
    }

    void ResetRight()
    {
        navRight = true;
    }
	void ResetRightP2()
	{
		navRightP2 = true;
	}

    /// <summary>
    /// Calls the named method on this GameObject after delay seconds of unscaled time, so
    /// Time.timeScale neither stretches nor freezes the wait.
    /// </summary>
    public void InvokeRealTime(string functionName, float delay)
    {
        StartCoroutine(InvokeRealTimeHelper(functionName, delay));
    }
 
    /// <summary>
    /// Adds Time.unscaledDeltaTime once per frame until the total reaches delay. At 60 frames per
    /// second, 0.35 seconds takes about 21 frames, and the wait can run up to one frame over.
    /// SendMessage also reaches private methods such as ResetActionB.
    /// </summary>
    IEnumerator InvokeRealTimeHelper(string functionName, float delay)
    {
        float timeElapsed = 0;
        while (timeElapsed < delay)
        {
            timeElapsed += Time.unscaledDeltaTime;
            yield return null;
        }
        SendMessage(functionName);
    }



}
