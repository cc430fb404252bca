/*
 * Gathers a car's table rows from its CarParts and computes its stats. The constructor looks up
 * the joint row first, then the body row through the joint's BodyID and the upgrade row, and
 * builds the three step objects from the parts' levels and steps, each given the joint's matching
 * level value. MajorStatWithReinforce combines the current steps with the current upgrade.
 * GetMaxStat combines the last step of each chain, with every part fitted, and the last upgrade.
 */
using System;
using MyData.Data;

namespace Revolt3.Car
{
	public class CarTableData
	{
		public RV3_CarJointTable JointTable { get; private set; }
		public RV3_CarBodyTable BodyTable { get; private set; }
		public RV3_CarUpgradeTable UpgradeTable { get; private set; }
		public CarOperationStep OperationStepData { get; private set; }
		public CarControlStep ControlStepData { get; private set; }
		public CarTireStep TireStepData { get; private set; }
		public int BodyDecalSlot { get; private set; }
		public int[][] paintInfo { get; private set; }
		public CarParts Parts { get { return parts_; } }
		public UIState MajorStatWithReinforce { get { return Stat(OperationStepData, ControlStepData, TireStepData, UpgradeTable); } }

		CarParts parts_;

		public CarTableData(CarParts _parts)
		{
			parts_ = _parts;
			JointTable = DataManager.GetTable<RV3_CarJointTable>(_parts.jointid);
			// The body row is found through the joint row, so a joint row must exist for
			// _parts.jointid.
			BodyTable = DataManager.GetRV3_CarBodyTable(JointTable.BodyID);
			UpgradeTable = DataManager.GetTable<RV3_CarUpgradeTable>(_parts.upgradeLevel);
			OperationStepData = new CarOperationStep(_parts.operationLevel, _parts.operationStep, JointTable.OperationLV);
			ControlStepData = new CarControlStep(_parts.controlLevel, _parts.controlStep, JointTable.ControlLV);
			TireStepData = new CarTireStep(_parts.tireLevel, _parts.tireStep, JointTable.TireLV);
			BodyDecalSlot = _parts.decalSlot;
			paintInfo = _parts.paintInfo;
		}

		public UIState GetMaxStat()
		{
			RV3_CarUpgradeTable l_upgrade = UpgradeTable;
			RV3_CarUpgradeTable l_next;
			// Follows NextLv until no row exists or a row points at itself; with 1→2→3 and row 3's
			// NextLv set to 3, the walk ends at row 3.
			while ((l_next = DataManager.GetTable<RV3_CarUpgradeTable>(l_upgrade.NextLv)) != null && l_next.ID != l_upgrade.ID)
				l_upgrade = l_next;

			return Stat(LastStep(parts_.operationLevel, (_id, _step) => new CarOperationStep(_id, _step, JointTable.OperationLV)),
				LastStep(parts_.controlLevel, (_id, _step) => new CarControlStep(_id, _step, JointTable.ControlLV)),
				LastStep(parts_.tireLevel, (_id, _step) => new CarTireStep(_id, _step, JointTable.TireLV)), l_upgrade);
		}

		static UIState Stat(CarOperationStep _operation, CarControlStep _control, CarTireStep _tire, RV3_CarUpgradeTable _upgrade)
		{
			// Adds the three step reinforcements, then applies the upgrade row through Reinforce's
			// operators.
			return (new Reinforce(_operation) + new Reinforce(_control) + new Reinforce(_tire)) * _upgrade;
		}

		static T LastStep<T>(int _id, Func<int, int[], T> _new) where T : BaseStep
		{
			// Walks NextID from the given step to the step whose NextID is 0, building each step
			// with no parts fitted.
			T l_step = _new(_id, new int[4]);
			while (0 != l_step.NextID)
			{
				_id = l_step.NextID;
				l_step = _new(_id, new int[4]);
			}

			int[] l_allParts = new int[4];
			// Marks parts as fitted, at most four and one fewer than CoinCost's length; a CoinCost
			// of 3 entries gives {1,1,0,0}.
			for (int i = 0; i < l_allParts.Length && i + 1 < l_step.CoinCost.Length; ++i)
				l_allParts[i] = 1;
			return _new(_id, l_allParts);
		}
	}
}
