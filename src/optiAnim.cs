/*
 * Caches the GameObject's Animation component in Start, leaving Update and Main as empty virtual
 * hooks.
 */
using System;
using UnityEngine;

[Serializable]
public class optiAnim : MonoBehaviour
{
	public Animation anim;

	public virtual void Start() => anim = GetComponent<Animation>();

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
