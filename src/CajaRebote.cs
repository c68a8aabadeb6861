/*
 * Bonus box hit through a trigger: each player entry adds sumarpuntos to Player.puntos. While
 * golpes remain, one is spent and the "Caja2" animation plays. At zero, the box plays "Caja",
 * waits 0.3 s, activates Off and destroys itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CajaRebote : MonoBehaviour {
	public int sumarpuntos;
	public int golpes;
	public GameObject caja;
	public GameObject interior;
	public GameObject Off;
	public GameObject Destruir;
	public virtual IEnumerator OnTriggerEnter(Collider obj)
	{
		if(obj.gameObject.tag == "Player")
			{
			Player.puntos = Player.puntos + sumarpuntos;
				if (golpes > 0)
				{
					golpes--;
					interior.SetActive(true);
					interior.animation.Play();
					caja.animation.Play("Caja2");
				}
				// Checked after the decrement, so the entry that spends the last hit also finishes
				// the box. With golpes 1, both branches run and "Caja" replaces "Caja2".
				if (golpes <= 0)
				{
					interior.animation.Play();
					caja.animation.Play("Caja");
					yield return new WaitForSeconds  (0.3f);
					Off.SetActive(true);					
					Destroy (gameObject);
				}
			}
		}
	public virtual void Main(){}
	}
