/*
 * Plays music and one-shot sound effects by clip index, each gated by the persisted setting in
 * GameController; indexes must lie within their arrays.
 */
using UnityEngine;

public class AudioManager : Singleton<AudioManager>
{

	public AudioSource music;
	public AudioSource sound;

	public AudioClip[] musics;
	public AudioClip[] sounds;

	public void PlaySound(int index)
	{
		if (!GameController.Instance.Sound)
			return;
		sound.PlayOneShot (sounds [index]);
	}

	public void PlayMusic(int index)
	{
		if (!GameController.Instance.Music)
			return;
		music.clip = musics[index];
		music.Play ();
	}
}
