/*
 * Once per frame, checks whether spawnRate seconds have passed and if so clones objeto at a random
 * whole-unit offset from this transform. Random.Range on ints excludes the upper bound, so Xmenos
 * 3 and Xmas 3 give x from -3 to 2.
 */
using UnityEngine;

[System.Serializable]
public class Spawner : MonoBehaviour
{
	public GameObject objeto;
	public float nextEggTime = 2;
	public float spawnRate = 2;
	public int Xmenos;
	public int Xmas;
	public int Ymenos;
	public int Ymas;
	public virtual void Update ()
	{
		if (nextEggTime < Time.time){
			SpawnEgg();
			nextEggTime = Time.time + spawnRate;
		}
	}
	public virtual void SpawnEgg ()
	{
		int x = Random.Range(-Xmenos,Xmas);
		int y = Random.Range(-Ymenos,Ymas);
		Vector3 posicion = transform.position + new Vector3(x,y,0);
		Instantiate(objeto, posicion, Quaternion.identity);
	}
}
