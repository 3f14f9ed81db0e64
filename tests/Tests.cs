/*
 * Drives the plugin's components through the stub AddComponent and SendMessage, which play Unity's
 * loop. Atlas scenes and the movement manager are static, so their state is shared by every test
 * in the run.
 */
#:package xunit.v3@3.2.2
#:project ../src/Metal_Grill_Sausage.csproj
using System.Linq;
using FistVR;
using Packer;
using Packer.Metal_Grill_Sausage;
using UnityEngine;
using Xunit;

public class PluginTests
{
	[Fact]
	public void StartRegistersScene()
	{
		new GameObject().AddComponent<Metal_Grill_SausagePlugin>();
		Assert.Contains(System.IO.Path.Combine(System.AppContext.BaseDirectory, "mgs"), Atlas.AtlasPlugin.Scenes);
	}
	[Fact]
	public void ZoneCallsLift()
	{
		ElevatorSystem lift = new GameObject().AddComponent<ElevatorSystem>();
		lift.floors = new ElevatorSystem.Floor[2];
		for (int i = 0; i < 2; i++) lift.floors[i] = new ElevatorSystem.Floor { level = new Transform { position = new Vector3(0, i * 0.05f, 0) }, Button_On = new GameObject(), Button_Off = new GameObject() };
		lift.elevator = new GameObject().AddComponent<Rigidbody>();
		TriggerZone zone = new GameObject().AddComponent<TriggerZone>();
		zone.triggerSystem = lift;
		zone.index = 1;
		zone.SendMessage("OnTriggerEnter");
		// Pairs read On then Off for each floor: the called floor shows On, the other floor Off.
		Assert.Equal([false, true, true, false], lift.floors.SelectMany(f => new[] { f.Button_On.activeSelf, f.Button_Off.activeSelf }));
		lift.SendMessage("FixedUpdate");
		// Floors sit 0.05 apart; with a 0.02 deltaTime the first step covers 0.03, and the
		// tolerance absorbs float error.
		Assert.Equal(0.03f, lift.elevator.position.y, 0.0001f);
		lift.SendMessage("FixedUpdate");
		// The remaining 0.02 fits within one step, so MoveTowards returns the target exactly.
		Assert.Equal(0.05f, lift.elevator.position.y);
		zone.index = 0;
		zone.SendMessage("OnTriggerEnter");
		// A call right after arriving is ignored; the test expects 51 Updates, 1.02 of stubbed
		// deltaTime, to let the next call through.
		Assert.Equal(1, lift.targetFloor);
		for (int i = 0; i < 51; i++) lift.SendMessage("Update");
		zone.SendMessage("OnTriggerEnter");
		Assert.Equal(0, lift.targetFloor);
	}
	[Fact]
	public void RotatorTurns()
	{
		Rotator rotator = new GameObject().AddComponent<Rotator>();
		rotator.SendMessage("Update");
		Assert.Equal(20f, rotator.transform.eulerAngles.y);
	}
	[Fact]
	public void TriggerTeleports()
	{
		PlayerTeleportTrigger trigger = new GameObject().AddComponent<PlayerTeleportTrigger>();
		trigger.teleportLocation = new Transform { position = new Vector3(1, 2, 3), forward = new Vector3(1, 0, 0) };
		trigger.SendMessage("OnTriggerEnter", new GameObject().AddComponent<Collider>());
		// A collider without an FVRPlayerHitbox leaves the player unmoved; this holds only if no
		// earlier test teleported.
		Assert.Equal(default, GM.CurrentMovementManager.position);
		// This collider shares a GameObject with an FVRPlayerHitbox, which the test expects to
		// trigger the teleport.
		trigger.SendMessage("OnTriggerEnter", new GameObject().AddComponent<FVRPlayerHitbox>().gameObject.AddComponent<Collider>());
		Assert.Equal(new Vector3(1, 2, 3), GM.CurrentMovementManager.position);
		Assert.Equal(new Vector3(1, 0, 0), GM.CurrentMovementManager.forward);
	}
}
