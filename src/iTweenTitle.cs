/*
 * Starts scale tweens on three effect objects and Title2 when the component starts. Boolean flags
 * make each start method act only once, and the rank methods only set their flag.
 */
using UnityEngine;

public class iTweenTitle : MonoBehaviour
{
	public GameObject Efect01;

	public GameObject Efect02;

	public GameObject Efect03;

	public GameObject Title2;

	private bool itween_title_flg;

	private bool itween_rank_flg;

	private void Start()
	{
		this.StartiTweenTitle();
	}

	public void StartiTweenTitle()
	{
		if (this.itween_title_flg)
		{
			return;
		}
		// Each effect scales from 2.25 back to its current size, over 1.5, 2 and 2.5 seconds.
		iTween.ScaleFrom(this.Efect01, iTween.Hash("x", 2.25f, "y", 2.25f, "time", 1.5f, "LoopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
		iTween.ScaleFrom(this.Efect02, iTween.Hash("x", 2.25f, "y", 2.25f, "time", 2f, "LoopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
		iTween.ScaleFrom(this.Efect03, iTween.Hash("x", 2.25f, "y", 2.25f, "time", 2.5f, "LoopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
		// Title2 waits 0.5 seconds, then grows to 1.5 over 2 seconds.
		iTween.ScaleTo(this.Title2, iTween.Hash("x", 1.5f, "y", 1.5f, "time", 2f, "delay", 0.5f, "LoopType", iTween.LoopType.none, "easetype", iTween.EaseType.linear));
		// Later calls return early instead of starting a second set of tweens.
		this.itween_title_flg = true;
	}

	public void StartiTweenRank()
	{
		if (this.itween_rank_flg)
		{
			return;
		}
		this.itween_rank_flg = true;
	}

	public void StartiTweenRankRetry()
	{
		this.itween_rank_flg = true;
	}
}
