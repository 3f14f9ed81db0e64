/*
 * Loads a custom scene into the game when the plugin starts, and supplies the components that
 * scene uses. Awake stores the logger, applies the Harmony patches in this assembly, then
 * registers the "mgs" scene file kept beside the plugin DLL with Atlas. In the scene, a
 * TriggerZone passes itself to its target's InvokeTrigger, and ElevatorSystem reads that zone's
 * index as the floor to travel to, gliding there each physics step.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.IO;
using UnityEngine;
using FistVR;
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using Atlas;
using BepInEx.Bootstrap;

namespace Packer.Metal_Grill_Sausage
{
	[BepInPlugin("Packer.Metal_Grill_Sausage", "Metal_Grill_Sausage", "0.0.4")]
	[BepInProcess("h3vr.exe")]
	[Description("Built with MeatKit")]
	[BepInDependency("nrgill28.Atlas", "1.0.1")]
	public class Metal_Grill_SausagePlugin : BaseUnityPlugin
	{
		internal new static BepInEx.Logging.ManualLogSource Logger;
		void Awake()
		{
			Logger = base.Logger;
			LoadAssets();
		}
		void LoadAssets()
		{
			Harmony.CreateAndPatchAll(Assembly.GetExecutingAssembly(), "Packer.Metal_Grill_Sausage");
			AtlasPlugin.RegisterScene(Path.Combine(BasePath, "mgs"));
		}
		/// <summary>
		/// Resolves to the folder holding this assembly, so the scene file is found wherever the
		/// plugin is installed.
		/// </summary>
		private static readonly string BasePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
	}
}

namespace Packer
{
	public class ElevatorSystem : TriggerSystem
	{
		[SerializeField]
		public Floor[] floors;
		public Rigidbody elevator;
		public float elevatorSpeed = 1.5f;
		public int targetFloor = 0;
		float timeout = 0f;
		void Start()
		{

		}
		/// <summary>
		/// After an accepted request, further requests are ignored for one second; only the chosen
		/// floor's On button shows.
		/// </summary>
		public void SetFloor(int i)
		{
			if (timeout > 0f) return;
			targetFloor = i;
			SetAllButtonsOff();
			SetFloorButton(i, true);
			timeout = 1f;
		}
		void SetAllButtonsOff()
		{
			for (int i = 0; i < floors.Length; i++)
			{
				SetFloorButton(i, false);
			}
		}
		void SetFloorButton(int i, bool set)
		{
			if (floors[i].Button_On) floors[i].Button_On.SetActive(set);
			if (floors[i].Button_Off) floors[i].Button_Off.SetActive(!set);
		}
		public override void InvokeTrigger(TriggerSystem invoker)
		{
			SetFloor(invoker.index);
		}

		void Update()
		{
			// The clamp keeps the cooldown between 0 and 1 second, so it never goes negative.
			if (timeout > 0f) timeout = Mathf.Clamp(timeout - Time.deltaTime, 0f, 1f);
		}
		public void FixedUpdate()
		{
			MoveTowardsFloor();
		}
		void MoveTowardsFloor()
		{
			// Each step covers speed times the physics step: at 1.5 and 0.02 s that is 0.03 units,
			// and MoveTowards stops exactly at the floor's level.
			elevator.MovePosition(Vector3.MoveTowards(elevator.position, floors[targetFloor].level.position, elevatorSpeed * Time.deltaTime));
		}
		[Serializable]
		public class Floor
		{
			public Transform level;
			public GameObject Button_On;
			public GameObject Button_Off;
		}
	}
	public class Rotator : MonoBehaviour
	{
		void Update()
		{
			transform.Rotate(0, 20, 0);
		}
	}
	public class TriggerSystem : MonoBehaviour
	{
		/// <summary>
		/// For the elevator, this must be a valid position in floors.
		/// </summary>
		public int index = 0;
		public virtual void InvokeTrigger(TriggerSystem invoker)
		{

		}
		void Start()
		{
			Debug.Log("Alive");
		}
	}
	public class TriggerZone : TriggerSystem
	{
		public TriggerSystem triggerSystem;


		void OnTriggerEnter(Collider collider)
		{
			triggerSystem.InvokeTrigger(this);
		}
	}
	[RequireComponent(typeof(BoxCollider))]
	public class PlayerTeleportTrigger : MonoBehaviour
	{
		public Transform teleportLocation;
		BoxCollider boxBounds;
		void Start()
		{
			boxBounds = GetComponent<BoxCollider>();
		}
		void OnTriggerEnter(Collider collider)
		{
			// Only colliders carrying the player's hitbox cause a teleport.
			if (collider.GetComponent<FVRPlayerHitbox>() == null) return;
			GM.CurrentMovementManager.TeleportToPoint(teleportLocation.position, true, teleportLocation.forward);
		}

	}
}
