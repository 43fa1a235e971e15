/*
 * Tests each enemy script that the scenes don't build, with the script added alone to a bare
 * object. Its fields are filled by their type, frames are run, and then a collision is sent from
 * an untagged object and from one tagged "Bullet". Only the bullet should change MovementState and
 * leave the object where it stands.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The enemies that level1 does not hold, each on the fewest objects it needs, its fields
/// assigned as a scene would: its Animator, its own NavMeshAgent and itself as navi, and a
/// location far ahead on the ground.
/// </summary>
public class EnemyTests : SceneTest {
	/// <summary>
	/// SendMessage reaches every MonoBehaviour on the target; the extra frame lets any Update react
	/// before the asserts.
	/// </summary>
	static void Hit(GameObject target, string tag)
	{
		GameObject shot = new GameObject("shot");
		shot.tag = tag;
		target.SendMessage("OnCollisionEnter", new Collision { gameObject = shot });
		Engine.Frame(Scenes.Step);
	}

	/// <summary>
	/// Columns are the seconds to wait, the state before the hit, the z reached, and the state
	/// after it. For example, 1.75 and 12.25 are the agent's default 3.5 units a second times 0.5 s
	/// and 3.5 s.
	/// </summary>
	[Theory]
	[InlineData(typeof(enemy_navigator), 0.5f, 1, 1.25f, 2)]
	[InlineData(typeof(enemy_navigator3), 0.5f, 0, 1.75f, 2)]
	[InlineData(typeof(enemy_navigator3), 3.5f, 1, 12.25f, 2)]
	[InlineData(typeof(enemy_navigator4), 0.5f, 0, 0f, 1)]
	[InlineData(typeof(enemy_navigator5), 0.5f, 0, 1.75f, 1)]
	[InlineData(typeof(enemy_navigator6), 0.5f, 0, 0f, 2)]
	[InlineData(typeof(enemy_navigator6), 6.5f, 1, 0f, 2)]
	public void AnEnemyMovesAsItsStateSaysAndDiesOnlyWhenABulletHitsIt(Type type, float seconds, int alive, float moved, int dead)
	{
		GameObject go = new GameObject("enemy");
		GameObject location = new GameObject("location");
		location.transform.position = new Vector3(0, 0, 100);
		// AddComponent is generic, so the type taken from the data is bound with
		// MakeGenericMethod.
		Component enemy = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
		Animator anim = go.AddComponent<Animator>();
		foreach (FieldInfo field in type.GetFields()) {
			if (field.FieldType == typeof(Animator))
				field.SetValue(enemy, anim);
			else if (field.FieldType == typeof(NavMeshAgent))
				field.SetValue(enemy, go.AddComponent<NavMeshAgent>());
			else if (field.FieldType == type)
				field.SetValue(enemy, enemy);
			else if (field.Name == "location")
				field.SetValue(enemy, location.transform);
		}
		Scenes.Wait(seconds);
		Assert.Equal(alive, anim.GetInteger("MovementState"));
		// Compared to three decimal places, since movement accumulates float steps.
		Assert.Equal(moved, go.transform.position.z, 3);
		Hit(go, "Untagged");
		Assert.Equal(alive, anim.GetInteger("MovementState"));
		Hit(go, "Bullet");
		Vector3 at = go.transform.position;
		Scenes.Wait(0.5f);
		Assert.Equal(dead, anim.GetInteger("MovementState"));
		// After the bullet, half a second of frames must not move the enemy at all.
		Assert.Equal(at, go.transform.position);
	}
}
