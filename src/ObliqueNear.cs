/*
 * Moves the camera's near clipping plane onto a horizontal plane through the plane transform's
 * position by rewriting the projection matrix before each cull. OnPreCull builds the plane in
 * camera space, and CalculateObliqueMatrix folds it into the matrix's third row.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class ObliqueNear : MonoBehaviour
{
	public Transform plane;

	public virtual Matrix4x4 CalculateObliqueMatrix(Matrix4x4 projection, Vector4 clipPlane)
	{
		// Takes the clip-space corner picked by the signs of the plane's x and y back into camera
		// space. The plane is then scaled against that corner.
		Vector4 corner = projection.inverse * new Vector4(Mathf.Sign(clipPlane.x), Mathf.Sign(clipPlane.y), 1.0F, 1.0F);
		Vector4 scaledPlane = clipPlane * (2.0F / Vector4.Dot(clipPlane, corner));
		// Unity's single-index accessor is column-major, so 2, 6, 10 and 14 form the third row and
		// 3, 7, 11 and 15 the fourth.
		projection[2] = scaledPlane.x - projection[3];
		projection[6] = scaledPlane.y - projection[7];
		projection[10] = scaledPlane.z - projection[11];
		projection[14] = scaledPlane.w - projection[15];
		return projection;
	}

	public virtual void OnPreCull()
	{
		Matrix4x4 projection = camera.projectionMatrix;
		Matrix4x4 worldToCamera = camera.worldToCameraMatrix;
		Vector3 planePosition = worldToCamera.MultiplyPoint(plane.position);
		Vector3 planeNormal = worldToCamera.MultiplyVector(-Vector3.up);
		planeNormal.Normalize();
		Vector4 clipPlane = planeNormal;
		// Sets w so the plane contains the transformed position: dot(normal, position) + w = 0.
		clipPlane.w = -Vector3.Dot(planeNormal, planePosition);
		camera.projectionMatrix = CalculateObliqueMatrix(projection, clipPlane);
	}

	public virtual void Main()
	{
	}
}
