/*
 * Editor gizmo view of a MovementPattern around this object's position. With no sample rate or
 * path length, it draws the pattern's layout: driving-direction lines with the local axes, its
 * points, and their size markers. Otherwise it samples the pattern along the path, drawing
 * segments and per-step direction lines, and logs the summed length of the step vectors on every
 * gizmo pass.
 */
using Prirarix;
using UnityEngine;

public class PathDrawer : MonoBehaviour {
	public MovementPattern pattern;
	public float pathLength;

	[Tooltip("Sample rate per second")]
	public int sampleRate;

	public Vector3 forwadDirection;
	public Vector3 rightDirection;
	public bool drawMiddleLine;
	public bool drawSampleLines;

	private void OnDrawGizmos() {
		if (this.pattern != null) {
			bool flag = this.sampleRate > 0;

			if (!flag || this.pathLength <= 0f) {
				Transform transform = base.transform;
				Vector3 position = transform.position;
				Vector3 vector = position + transform.forward;
				Vector3 vector2 = position + transform.right;

				// Blue is the driving direction, and red and green are local right and forward;
				// the axes are drawn only alongside a nonzero driving direction.
				if (this.pattern.drivingDirectionStart != Vector3.zero) {
					Vector3 vector3 = position + this.pattern.drivingDirectionStart;
					Gizmos.color = Color.blue;
					Gizmos.DrawLine(position, vector3);
					Gizmos.color = Color.red;
					Gizmos.DrawLine(position, vector2);
					Gizmos.color = Color.green;
					Gizmos.DrawLine(position, vector);
				}

				if (this.pattern.drivingDirectionEnd != Vector3.zero) {
					Vector3 vector4 = position + this.pattern.drivingDirectionEnd;
					Gizmos.color = Color.blue;
					Gizmos.DrawLine(position, vector4);
					Gizmos.color = Color.red;
					Gizmos.DrawLine(position, vector2);
					Gizmos.color = Color.green;
					Gizmos.DrawLine(position, vector);
				}

				Vector2[] points = this.pattern.points;
				Vector2[] sizes = this.pattern.sizes;

				if (points != null) {
					Gizmos.color = Color.white;
					foreach (Vector2 vector5 in points) {
						// Points are laid out with x along local right and y along local forward;
						// for example, (1, 2) sits 1 unit right and 2 forward.
						Vector3 vector6 = position + transform.forward * vector5.y + transform.right * vector5.x;
						Gizmos.DrawSphere(vector6, 0.15f);
					}

					if (sizes != null) {
						for (int k = 0; k < sizes.Length; k++) {
							// Size k pairs with point k+1, so sizes may hold at most points.Length
							// - 1 entries; its components are swapped, with x going forward and y
							// going right.
							Vector3 vector7 = position + transform.forward * points[k + 1].y + transform.right * points[k + 1].x;
							Gizmos.color = Color.magenta;
							Gizmos.DrawSphere(vector7, 0.15f);
							Vector2 vector8 = sizes[k];
							Vector3 vector9 = position + transform.forward * vector8.x + transform.right * vector8.y;
							Gizmos.color = Color.magenta;
							Gizmos.DrawSphere(vector9, 0.15f);
							Gizmos.color = Color.magenta;
							Gizmos.DrawLine(vector7, vector9);
						}
					}
				} else {
					Gizmos.DrawSphere(position, 0.15f);
				}
			} else {
				// Example: pathLength 2.5 and sampleRate 4 give num 10 and step 0.25, so the loop
				// evaluates t = 0.25 through 2.25; a num of 1 or less, such as 0.2 at rate 5,
				// draws nothing.
				int num = Mathf.CeilToInt(this.pathLength * (float)this.sampleRate);
				float num2 = 1f / (float)this.sampleRate;

				if (num > 1) {
					Transform transform2 = base.transform;
					Vector3 position2 = transform2.position;
					Vector3 vector10 = position2 + transform2.forward;
					Vector3 vector11 = position2 + transform2.right;
					Vector3 vector12 = transform2.right;
					Vector3 sampleVectorV = this.pattern.evalPositionV(0f);
					// Starting from local right, the first step's angle is measured against that
					// axis; after that, each step is compared with the previous one.
					Vector3 direction = vector12;
					float num3 = 0f;
					Gizmos.color = Color.red;

					if (this.rightDirection != Vector3.zero) {
						Gizmos.DrawLine(position2, position2 + this.rightDirection.normalized * this.pattern.evalOffsetV(0f));
					}

					Gizmos.color = Color.green;

					if (this.forwadDirection != Vector3.zero) {
						Gizmos.DrawLine(position2, position2 + this.forwadDirection.normalized * this.pattern.evalStepSizeV(1f));
					}

					if (this.pattern.drivingDirectionStart != Vector3.zero) {
						Vector3 vector13 = position2 + this.pattern.drivingDirectionStart;
						Gizmos.color = Color.blue;
						Gizmos.DrawLine(position2, vector13);
						Gizmos.color = Color.red;
						Gizmos.DrawLine(position2, vector11);
						Gizmos.color = Color.green;
						Gizmos.DrawLine(position2, vector10);
					}

					if (this.pattern.drivingDirectionEnd != Vector3.zero) {
						Vector3 vector14 = position2 + this.pattern.drivingDirectionEnd;
						Gizmos.color = Color.blue;
						Gizmos.DrawLine(position2, vector14);
						Gizmos.color = Color.red;
						Gizmos.DrawLine(position2, vector11);
						Gizmos.color = Color.green;
						Gizmos.DrawLine(position2, vector10);
					}

					for (int l = 1; l < num; l++) {
						float num4 = num2 * (float)l;
						Vector3 vector15 = this.pattern.evalPositionV(num4);
						// A zero forwadDirection or rightDirection normalizes to zero and drops
						// that term from the step vector.
						Vector3 vector16 = this.forwadDirection.normalized * this.pattern.evalStepSizeV(num4) + this.rightDirection.normalized * this.pattern.evalOffsetV(num4);
						Gizmos.color = Color.yellow;
						// Arcsine of the dot product in degrees: dot 0.5 gives 30, and dot -0.5
						// gives -30, which is folded below to 60; NaN or infinity becomes 90.
						float num5 = Mathf.Asin(Vector3.Dot(direction.normalized, vector16.normalized)) * 57.29578f;

						if (float.IsNaN(num5) || float.IsInfinity(num5)) {
							num5 = 90f;
						} else if (num5 < 0f) {
							num5 = 90f + num5;
						}

						if (num5 >= 135f) {
							Debug.LogWarning(num5);
						} else {
							num3 += vector16.magnitude;
						}

						if (this.drawSampleLines) {
							// Sample lines join raw pattern positions, unlike the middle line
							// below, which is shifted by this object's position.
							Gizmos.DrawLine(sampleVectorV, vector15);
						}

						Gizmos.color = Color.black;

						if (this.drawMiddleLine) {
							Gizmos.DrawLine(position2 + sampleVectorV, position2 + vector15);
						}

						Gizmos.color = Color.red;
						Gizmos.DrawLine(position2, position2 + vector16.normalized * this.pattern.evalOffsetV(0f));
						Gizmos.color = Color.green;
						Gizmos.DrawLine(position2, position2 + vector16.normalized * this.pattern.evalStepSizeV(1f));
						direction = vector16;
						sampleVectorV = vector15;
					}

					// The end marker uses t = 1 regardless of pathLength.
					Vector3 position3 = this.pattern.evalPositionV(1f);
					Debug.Log("total length: " + num3);
					Gizmos.color = Color.cyan;
					Gizmos.DrawSphere(position2 + position3, 0.15f);
				}
			}
		}
	}
}
