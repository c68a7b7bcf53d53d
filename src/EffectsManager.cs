/*
 * Places one effect instance at a world position. EFFECT_KEY_INTERCEPT selects the intercept
 * prefab and every other key falls back to the kick prefab. The instance is obtained from
 * CFX_SpawnSystem rather than instantiated here.
 */
using UnityEngine;

public class EffectsManager : MonoBehaviour {

	public const int EFFECT_KEY_PASS = 0;
	public const int EFFECT_KEY_INTERCEPT = 1;
	
	public GameObject kickEffectPrefab;
	public GameObject interceptEffectPrefab;
	
	public void showEffect(int key, Vector3 position) {
		
		GameObject effectPrefab = kickEffectPrefab;
		
		if (key == EFFECT_KEY_INTERCEPT) {
			effectPrefab = interceptEffectPrefab;
		}
		
		GameObject newEffect = CFX_SpawnSystem.GetNextObject(effectPrefab, true);
		newEffect.transform.position = position;
		
	}


}
