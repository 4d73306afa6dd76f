/*
 * Plain serializable data for a camera that follows a target: offset, view height ratio, damping
 * and optional velocity following.
 */
using UnityEngine;

namespace EVP
{

	[System.Serializable]
	public class CameraSmoothFollowSettings
	{
		public float distance = 10f;
		public float height = 5f;
		public float viewHeightRatio = 0.5f;
		[Space(5)]public float heightDamping = 2f;
		public float rotationDamping = 3f;

		[Space(5)]public bool followVelocity = true;
		public float velocityDamping = 5f;
	}

}
