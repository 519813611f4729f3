using System.Collections;
using UnityEngine;

[System.Serializable]
public class labelzmiana : MonoBehaviour {
    public float freq; // Czas w sekundach

    public labelzmiana() {
    }

    /// <summary>
    /// freq is read only here, so later changes to it do not alter the repeat interval.
    /// </summary>
    public virtual void Awake() {
        // Powtarzaj "gunwo" w regularnych odstępach
        InvokeRepeating("gunwo", freq * 2, freq * 2);
    }

    public virtual void gunwo() {
        // Uruchom coroutine raz
        StartCoroutine(BlinkCoroutine());
    }

    public virtual IEnumerator BlinkCoroutine() {
        // Zmiana alpha na 1
        TweenAlpha.Begin(gameObject, freq, 1f);
        // Waiting the full fade time lets the fade-in finish before fade-out starts; each cycle
        // then takes freq*2, matching the repeat interval, e.g. freq 0.5 gives one blink per
        // second.
        yield return new WaitForSeconds(freq);

        // Zmiana alpha na 0
        TweenAlpha.Begin(gameObject, freq, 0f);
    }

    public virtual void Main() {
    }
}
