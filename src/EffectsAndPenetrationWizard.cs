/*
 * Holds an effects-selection setting and an EffectsManager reference for other code to read.
 */
using System;
using UnityEngine;

[Serializable]
public class EffectsAndPenetrationWizard : MonoBehaviour
{
	public wizardScripts selectedScript = wizardScripts.UseEffects;

	public EffectsManager effectsManager;

	public virtual void Main()
	{
	}
}
