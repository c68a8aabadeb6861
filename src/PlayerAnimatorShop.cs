/*
 * Plays a looping flipbook on this object's material by advancing a counter each frame and
 * swapping mainTexture at fixed thresholds. It also records in PlayerPrefs which of the two keys,
 * D or I, is set for the current phase. Every threshold test runs each frame in order, so the last
 * threshold the counter has passed decides the texture left on the material. The static Activo
 * flag pauses or resumes every instance at once.
 */
using UnityEngine;

[System.Serializable]
public class PlayerAnimatorShop : MonoBehaviour
{
    public Texture imagen1, imagen2, imagen3, imagen4, imagen5, imagen6, saludar, saludar2;
    /// <summary>
    /// Counter units advanced per second. At the default 6, one full 54-unit cycle lasts 9 seconds
    /// and each half-unit step lasts about 83 ms.
    /// </summary>
    public int frameSpeed = 6;

    [System.NonSerialized]
    public static bool Activo = true;

    private float counter = 0.0f, counter2 = 2.0f;

    public void Update()
    {
        if (Activo == true)
        {
            // Scaling by deltaTime keeps the animation speed independent of frame rate.
            counter += Time.deltaTime * frameSpeed;
            counter2 += Time.deltaTime * frameSpeed;

            if (counter > 0.0f) { if (this.renderer.material.mainTexture != imagen1) { this.renderer.material.mainTexture = imagen1; PlayerPrefs.SetInt("D", 1); PlayerPrefs.DeleteKey("I"); } }
            // From 0.5 to 3.5 the texture alternates between imagen2 and imagen3 every half unit,
            // then imagen2 holds until 14.
            if (counter > 0.5f) { if (this.renderer.material.mainTexture != imagen2) { this.renderer.material.mainTexture = imagen2; } }
            if (counter > 1.0f) { if (this.renderer.material.mainTexture != imagen3) { this.renderer.material.mainTexture = imagen3; } }
            if (counter > 1.5f) { if (this.renderer.material.mainTexture != imagen2) { this.renderer.material.mainTexture = imagen2; } }
            if (counter > 2.0f) { if (this.renderer.material.mainTexture != imagen3) { this.renderer.material.mainTexture = imagen3; } }
            if (counter > 2.5f) { if (this.renderer.material.mainTexture != imagen2) { this.renderer.material.mainTexture = imagen2; } }
            if (counter > 3.0f) { if (this.renderer.material.mainTexture != imagen3) { this.renderer.material.mainTexture = imagen3; } }
            if (counter > 3.5f) { if (this.renderer.material.mainTexture != imagen2) { this.renderer.material.mainTexture = imagen2; } }

            // Second phase: imagen4 at 14, imagen5 at 14.5, imagen6 at 15, back to imagen5 at 20
            // and imagen6 at 24.
            if (counter > 14.0f) { if (this.renderer.material.mainTexture != imagen4) { this.renderer.material.mainTexture = imagen4; PlayerPrefs.SetInt("I", 1); PlayerPrefs.DeleteKey("D"); } }
            if (counter > 14.5f) { if (this.renderer.material.mainTexture != imagen5) { this.renderer.material.mainTexture = imagen5; } }
            if (counter > 15.0f) { if (this.renderer.material.mainTexture != imagen6) { this.renderer.material.mainTexture = imagen6; } }
            if (counter > 20.0f) { if (this.renderer.material.mainTexture != imagen5) { this.renderer.material.mainTexture = imagen5; } }
            if (counter > 24.0f) { if (this.renderer.material.mainTexture != imagen6) { this.renderer.material.mainTexture = imagen6; } }

            // imagen1 holds from 28 until 36.
            if (counter > 28.0f) { if (this.renderer.material.mainTexture != imagen1) { this.renderer.material.mainTexture = imagen1; PlayerPrefs.SetInt("D", 1); PlayerPrefs.DeleteKey("I"); } }

            // From 36, saludar and saludar2 alternate once per unit, about every 0.17 s at
            // frameSpeed 6. The sequence ends on saludar, held from 50 to 54.
            if (counter > 36.0f) { if (this.renderer.material.mainTexture != saludar) { this.renderer.material.mainTexture = saludar; } }
            if (counter > 37.0f) { if (this.renderer.material.mainTexture != saludar2) { this.renderer.material.mainTexture = saludar2; } }
            if (counter > 38.0f) { if (this.renderer.material.mainTexture != saludar) { this.renderer.material.mainTexture = saludar; } }
            if (counter > 39.0f) { if (this.renderer.material.mainTexture != saludar2) { this.renderer.material.mainTexture = saludar2; } }
            if (counter > 40.0f) { if (this.renderer.material.mainTexture != saludar) { this.renderer.material.mainTexture = saludar; } }
            if (counter > 41.0f) { if (this.renderer.material.mainTexture != saludar2) { this.renderer.material.mainTexture = saludar2; } }
            if (counter > 42.0f) { if (this.renderer.material.mainTexture != saludar) { this.renderer.material.mainTexture = saludar; } }
            if (counter > 43.0f) { if (this.renderer.material.mainTexture != saludar2) { this.renderer.material.mainTexture = saludar2; } }
            if (counter > 44.0f) { if (this.renderer.material.mainTexture != saludar) { this.renderer.material.mainTexture = saludar; } }
            if (counter > 45.0f) { if (this.renderer.material.mainTexture != saludar2) { this.renderer.material.mainTexture = saludar2; } }
            if (counter > 46.0f) { if (this.renderer.material.mainTexture != saludar) { this.renderer.material.mainTexture = saludar; } }
            if (counter > 47.0f) { if (this.renderer.material.mainTexture != saludar2) { this.renderer.material.mainTexture = saludar2; } }
            if (counter > 48.0f) { if (this.renderer.material.mainTexture != saludar) { this.renderer.material.mainTexture = saludar; } }
            if (counter > 49.0f) { if (this.renderer.material.mainTexture != saludar2) { this.renderer.material.mainTexture = saludar2; } }
            if (counter > 50.0f) { if (this.renderer.material.mainTexture != saludar) { this.renderer.material.mainTexture = saludar; } }

            // Resetting to exactly 0 drops any overshoot past 54. The texture set this frame stays
            // until the next frame, when the first block restores imagen1.
            if (counter > 54.0f) { counter = 0; }
        }
    }
}
