/*
 * Checks how CarInfo turns a CarTableData built from CarParts into car settings, using rows seeded
 * by TestDb. Each test starts from a reset scene holding a GameManager, a CameraManager and a car
 * with a Rigidbody and a TestCar, whose getters expose inherited state. Most expectations
 * recompute a setting from the same rows: the sum of the rows that feed it, times the upgrade
 * row's factor. Further cases cover a null table, a missing upgrade row, start-booster timing, the
 * nitro skill and the table's ratings.
 */
using System.Globalization;
using MyData.Data;
using Revolt3;
using Revolt3.Cameras;
using Revolt3.Car;
using UnityEngine;
using Xunit;

public class CarInfoTests
{
	class TestCar : CarInfo
	{
		public float Torque { get { return fullTorqueOverAllWheels; } }
		public float TopSpeed { get { return baseTopSpeed_; } }
		public float DownForce { get { return downForce; } }
		public float Reverse { get { return reverseTorque; } }
		public LimitTouque Limit { get { return LimitTouque; } }
		public DriftInfo Drift { get { return driftInfo; } }
		public WheelCollider[] Wheels { get { return wheelColliders; } }
		public Revolt3.Race.Item.BoosterItem Booster { get { return startBooster; } }
		public void SetControl(Control _control) { ControlType = _control; }
	}

	readonly TestCar car_;
	readonly CarTableData data_;

	public CarInfoTests()
	{
		// Pins the culture so that culture-sensitive number parsing or formatting behaves the same
		// on every machine.
		CultureInfo.CurrentCulture = new CultureInfo("en-GB");
		Frames.Reset();
		TestDb.Build();
		new GameObject("GameManager").AddComponent<GameManager>();
		new GameObject("Camera").AddComponent<CameraManager>();
		GameObject go = new GameObject("Car");
		go.AddComponent<Rigidbody>();
		car_ = go.AddComponent<TestCar>();
		// jointid becomes the car's CarTableID and upgradeLevel 1 picks an existing upgrade row;
		// one operation flag and one tire flag are set so that step rows add to the base rows.
		CarParts parts = new CarParts { jointid = 3, operationLevel = 101, controlLevel = 201, tireLevel = 301, upgradeLevel = 1 };
		parts.operationStep[0] = 1;
		parts.tireStep[1] = 1;
		data_ = new CarTableData(parts);
	}

	[Fact]
	public void CarDataTableAppliesEveryTable()
	{
		int notified = 0;
		car_.OnChangeCarDataTable = _car => ++notified;
		car_.CarDataTable = data_;

		RV3_CarOperationTable op = DataManager.GetRV3_CarOperationTable(1);
		RV3_CarControlTable co = DataManager.GetRV3_CarControlTable(1);
		RV3_CarTireTable ti = DataManager.GetRV3_CarTireTable(2);
		RV3_CarUpgradeTable up = data_.UpgradeTable;
		CarOperationStep os = data_.OperationStepData;
		CarControlStep cs = data_.ControlStepData;
		CarTireStep ts = data_.TireStepData;
		Assert.Equal((1, 3, 11.5f, 11f, 11.5f), (notified, car_.CarTableID, os.NitroCapacity, cs.WheelSpring, ts.FExtremumValueF - 0.5f));
		Assert.Equal((DataManager.GetRV3_CarFrameTable(1).Mass, DataManager.GetRV3_CarBodyTable(1).DownForce), (car_.rigidbody.mass, car_.DownForce));
		Assert.Equal((op.NitroCapacity + os.NitroCapacity + ti.NitroCapacity + ts.NitroCapacity) * up.NitroCapacity, car_.Nitro.MaxCapacity);
		Assert.Equal((op.NitroAddSpeed + os.NitroAddSpeed + ti.NitroAddSpeed + ts.NitroAddSpeed) * up.NitroAddSpeed, car_.Nitro.AddTorque);
		// Each stat sums its own set of rows: limit speed takes the operation rows, the control
		// step and the tire step but not the control or tire base rows, and the scaled sum is then
		// divided by 3.6.
		Assert.Equal((op.LimitSpeed + os.LimitSpeed + cs.LimitSpeed + ts.LimitSpeed) * up.LimitSpeed / 3.6f, car_.Limit.LimitSpeed);
		Assert.Equal(op.TouqueRate + co.TouqueRate + ti.TouqueRate, car_.Limit.TouqueRate);
		Assert.Equal((op.FullTorqueOverAllWheel + os.FullTorqueOverAllWheel) * up.FullTorqueOverAllWheel, car_.Torque);
		Assert.Equal((op.StartBoosterTorque + os.StartBoosterTorque) * up.StartBoosterTorque, car_.Booster.Torque);
		Assert.Equal((op.ReverseTorque + os.ReverseTorque + co.ReverseTorque + cs.ReverseTorque + ti.ReverseTorque + ts.ReverseTorque) * up.ReverseTorque, car_.Reverse);
		Assert.Equal((op.MaximumSteerAngle + os.MaximumSteerAngle + co.MaximumSteerAngle + cs.MaximumSteerAngle + ti.MaximumSteerAngle + ts.MaximumSteerAngle) * up.MaximumSteerAngle, car_.MaximumSteerAngle);
		Assert.Equal((op.AngularDrag + os.AngularDrag + co.AngularDrag + cs.AngularDrag + ti.AngularDrag + ts.AngularDrag) * up.AngularDrag, car_.rigidbody.angularDrag);

		WheelCollider front = car_.Wheels[1];
		WheelCollider rear = car_.Wheels[3];
		// Suspension distance and wheel mass come from a single row unscaled, and the spring
		// target position is scaled by the upgrade row's damper factor.
		Assert.Equal((co.WheelSuspensionDistance, (co.WheelSpring + cs.WheelSpring) * up.WheelSpring, co.WheelTargetPosion * up.WheelDamper, ti.WheelMass),
			(rear.suspensionDistance, rear.suspensionSpring.spring, rear.suspensionSpring.targetPosition, rear.mass));
		Assert.Equal((ti.FExtremumSlipF + ts.FExtremumSlipF) * up.FExtremumSlipF, front.forwardFriction.extremumSlip);
		Assert.Equal((ti.SAsymptoteValueF + ts.SAsymptoteValueF) * up.SAsymptoteValueF, front.sidewaysFriction.asymptoteValue);
		Assert.Equal((ti.FAsymptoteSlipR + ts.FAsymptoteSlipR) * up.FAsymptoteSlipR, rear.forwardFriction.asymptoteSlip);
		Assert.Equal((ti.SExtremumValueR + ts.SExtremumValueR) * up.SExtremumValueR, rear.sidewaysFriction.extremumValue);

		DriftInfo drift = car_.Drift;
		Assert.Equal((ti.DriftLimitSpeed, ti.DriftEndCheckTime, ti.DriftSeparationAngle2, ti.DriftSlipRate4, ti.DriftDistance * ti.DriftDistance),
			(drift.LimitSpeed, drift.EndCheckTime, drift.SeparationAngle2, drift.SlipRate4, drift.Distance));
		Assert.Equal((ti.DriftBreakTouque + ts.DriftBreakTouque) * up.DriftBreakTouque, drift.BreakTorque);
		Assert.Equal((ti.DriftMaxAngularVelocity + ts.DriftMaxAngularVelocity) * up.DriftMaxAngularVelocity, drift.MaxAngularVelocity);
	}

	[Fact]
	public void NullTableClearsTheIDAndStillNotifies()
	{
		car_.CarDataTable = data_;
		int notified = 0;
		car_.OnChangeCarDataTable = _car => ++notified;
		// A null table still notifies once and drops the ID to 0, while the values from the
		// previous table stay in place, as the mass check shows.
		car_.CarDataTable = null;
		Assert.Equal((0, 1), (car_.CarTableID, notified));
		Assert.Equal(DataManager.GetRV3_CarFrameTable(1).Mass, car_.rigidbody.mass);
	}

	[Fact]
	public void TableWithoutAnUpgradeRowAppliesOnlyTheUnscaledTables()
	{
		int notified = 0;
		car_.OnChangeCarDataTable = _car => ++notified;
		// Level 9 has no upgrade row, yet the table is still applied: settings that take no
		// upgrade factor match their rows exactly.
		car_.CarDataTable = new CarTableData(new CarParts { jointid = 3, operationLevel = 101, controlLevel = 201, tireLevel = 301, upgradeLevel = 9 });

		RV3_CarControlTable co = DataManager.GetRV3_CarControlTable(1);
		RV3_CarTireTable ti = DataManager.GetRV3_CarTireTable(2);
		Assert.Equal((1, 3, co.WheelSuspensionDistance, ti.WheelMass, ti.DriftLimitSpeed),
			(notified, car_.CarTableID, car_.Wheels[3].suspensionDistance, car_.Wheels[3].mass, car_.Drift.LimitSpeed));
	}

	/// <summary>
	/// Timings from 0 to just under 0.1 give duration 4, from 0.1 to just under 0.3 give 2, and 0.3
	/// or any negative timing gives no boost; for example 0.29 yields 2.
	/// </summary>
	[Theory]
	[InlineData(0f, true, 4f)]
	[InlineData(0.09f, true, 4f)]
	[InlineData(0.1f, true, 2f)]
	[InlineData(0.29f, true, 2f)]
	[InlineData(0.3f, false, -1f)]
	[InlineData(-0.01f, false, -1f)]
	public void StartTimingPicksTheBoosterTime(float _timing, bool _boosted, float _duration)
	{
		// Starts from -1 so that a rejected timing shows up as an unchanged duration.
		car_.Booster.DurationTime = -1f;
		Assert.Equal(_boosted, car_.SetStartBooster(Constants.GetStartBoosterResult(_timing)));
		Assert.Equal(_duration, car_.Booster.DurationTime);
	}

	[Theory]
	[InlineData(CarInfo.Control.LocalPlayer, false)]
	[InlineData(CarInfo.Control.AI, true)]
	public void NitroIsMadeOnFirstUseAndItsFinishRestoresTopSpeed(CarInfo.Control _control, bool _cameraNitro)
	{
		Revolt3.Race.Skill.NitroSkill nitro = car_.Nitro;
		// The nitro skill exists before any table is set, with zero capacity and its finish
		// callback already attached; setting the table then fills that same instance.
		Assert.Equal((0f, true), (nitro.MaxCapacity, nitro.OnFinish != null));
		car_.CarDataTable = data_;
		Assert.Same(nitro, car_.Nitro);
		Assert.NotEqual(0f, nitro.MaxCapacity);

		car_.SetControl(_control);
		CameraManager.Instance.SetUseNitro(true);
		nitro.OnFinish();
		Assert.Equal((car_.TopSpeed, car_.TopSpeed / 3.6f), (car_.MaxSpeed, car_.MaxSpeed / Constants.GetSpeedFactor()));
		// The camera's nitro flag is cleared for the local player but left set for an AI car.
		Assert.Equal(_cameraNitro, CameraManager.Instance.UseNitro);
	}

	[Fact]
	public void TableDataRatesTheCarAndItsMaximum()
	{
		UIState now = data_.MajorStatWithReinforce;
		UIState max = data_.GetMaxStat();
		RV3_CarUpgradeTable up = data_.UpgradeTable;
		// The ratings are written as TestDb's literal values: the current rating adds 11.5, 11 and
		// 12 before the upgrade factor, and the maximum takes 13 for each of three lines.
		Assert.Equal((11.5f + 11f + 12f) * up.UIPower, now.UIPower);
		Assert.Equal(3 * (13f) * up.TotalScore, max.TotalScore);
		Assert.Equal("Icon_Class_C", Constants.GetCarClassIcon(data_));
		Assert.Equal((30, 1440), (Constants.GetMyGachaTable(eDrawingType.Normal).FreeDrawingTime, Constants.GetMyGachaTable(eDrawingType.Premium).FreeDrawingTime));
	}
}
