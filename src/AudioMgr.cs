using UnityEngine;

/// <summary>
/// The sound manager behind GameMgr.Audios: music on one looping source, effects on another, each
/// with its own volume.
/// </summary>
public class AudioMgr : MonoBehaviour {

    public AudioSource BgmSource, SfxSource;
    public AudioClip MapBGM, LevelBGM, BossBGM;
    public AudioClip ButtonClick, Punch, Fail, TouchFloor, Revive, Ding, Tick, Snap;
    public AudioClip[] Ice;

    public void PlayBgm(AudioClip clip, bool loop = true) {
        BgmSource.clip = clip;
        BgmSource.loop = loop;
        BgmSource.Play();
    }

    public void StopBgm() {
        BgmSource.Stop();
    }

    public void PlaySfx(AudioClip clip) {
        SfxSource.PlayOneShot(clip);
    }

    public void SetSFXVolume(float volume) {
        SfxSource.volume = volume;
    }

    public void SetBGMVolume(float volume) {
        BgmSource.volume = volume;
    }
}
