/*
 * Each listed bird Animator starts its "bird" state on layer 0 after its own random delay, so the
 * birds start out of step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SkyManager : MonoBehaviour
{
	public List<Animator> birdAnimator;

	private void Start()
	{
		for (int i = 0; i < birdAnimator.Count; i++)
		{
			StartCoroutine(waitStartAnimation(birdAnimator[i]));
		}
	}

	private IEnumerator waitStartAnimation(Animator b)
	{
		// Each delay is between 0.01 and 0.99 seconds.
		yield return new WaitForSeconds(UnityEngine.Random.Range(0.01f, 0.99f));
		b.Play("bird", 0);
	}

	private void Update()
	{
	}
}
