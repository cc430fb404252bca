using MyData.Data;
using Revolt3;
using Revolt3.Car;
using Revolt3.User;

namespace UISystem
{
	public static class uUpgrade
	{
		/// <summary>
		/// True when the kits held complete some car (CarKitValue pieces of item CarKitID).
		/// </summary>
		public static bool CheckUpgradeCars()
		{
			foreach (RV3_CarBodyTable l_Body in DataManager.GetTables<RV3_CarBodyTable>())
			{
				if (HasItem(l_Body.CarKitID, l_Body.CarKitValue))
					return true;
			}
			return false;
		}

		/// <summary>
		/// A step can take a part not fitted yet that the coins and materials pay for, or, with
		/// every counted part fitted, step up to its next step for StepUpCost coins. The body goes
		/// to the next upgrade level for CarUpgradeValue kits and the level's cost.
		/// </summary>
		public static bool CheckUpgradeParts(CarTableData _data, ePartsType _type)
		{
			if (ePartsType.Body == _type)
			{
				RV3_CarUpgradeTable l_Upgrade = _data.UpgradeTable;
				RV3_CarUpgradeTable l_Next = DataManager.GetTable<RV3_CarUpgradeTable>(l_Upgrade.NextLv);
				return null != l_Next && l_Next.ID != l_Upgrade.ID && HasItem(_data.BodyTable.CarKitID, l_Upgrade.CarUpgradeValue)
					&& (eCostType.None == l_Upgrade.CarUpgradeCostType || (eCostType.Coin == l_Upgrade.CarUpgradeCostType && Data.Instance.Coin >= l_Upgrade.CarUpgradeCostValue));
			}

			BaseStep l_Step = ePartsType.Operation == _type ? _data.OperationStepData : ePartsType.Control == _type ? _data.ControlStepData : (BaseStep)_data.TireStepData;
			int[] l_Fitted = ePartsType.Operation == _type ? _data.Parts.operationStep : ePartsType.Control == _type ? _data.Parts.controlStep : _data.Parts.tireStep;
			int l_Count = 0;
			for (int i = 1; i < l_Step.CoinCost.Length; ++i)
			{
				if (1 == l_Fitted[i - 1])
				{
					if (i < l_Fitted.Length)
						++l_Count;
				}
				else if (Data.Instance.Coin >= l_Step.CoinCost[i] && HasItem(l_Step.MaterialType[i], l_Step.MaterialCost[i]))
				{
					return true;
				}
			}
			return l_Count >= l_Step.MaxStepCount && 0 != l_Step.NextID && Data.Instance.Coin >= l_Step.StepUpCost;
		}

		static bool HasItem(int _id, int _count)
		{
			int l_Held;
			Data.Instance.Items.TryGetValue(_id, out l_Held);
			return l_Held >= _count;
		}
	}
}
