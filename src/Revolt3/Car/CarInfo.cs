/*
 * Turns a car's part data into live physics settings on the car's Rigidbody, WheelColliders, drift
 * settings, nitro and start booster. Assigning CarDataTable looks up the per-part tables by the
 * joint table's IDs, caches the step and upgrade tables, runs ResetUpgrade, and then notifies
 * OnChangeCarDataTable listeners. ResetUpgrade applies body, frame, operation, control and tire
 * values in that order. Most derived numbers follow the pattern (base part value + step value) *
 * upgrade multiplier. The nitro skill is created on first use and, when it finishes, sets MaxSpeed
 * back to the base top speed.
 */
using UnityEngine;
using static Revolt3.User.Data;
using Revolt3.Cameras;
using Revolt3.Race.Skill;

namespace Revolt3.Car
{
    public class CarInfo : MonoBehaviour
    {
        /// <summary>
        /// Set to the joint table's ID when a car table is assigned, and to 0 when it is cleared.
        /// </summary>
        [SerializeField]
        private int carTableID;

        [SerializeField]
        protected DriveType carDriveType;

        /// <summary>
        /// ResetTireReinforceTable treats indices 0 and 1 as the front wheels and 2 and 3 as the
        /// rear, so the array needs at least four entries.
        /// </summary>
        [SerializeField]
        protected WheelCollider[] wheelColliders = new WheelCollider[4];

        [SerializeField]
        protected float fullTorqueOverAllWheels = 2000;

        protected float groundFullTorqueRate = 1.0f;

        [SerializeField]
        protected float maximumSteerAngle = 25.0f;

        [SerializeField]
        protected float reverseTorque = 150f;

        [SerializeField]
        protected float downForce = 100.0f;

        [SerializeField]
        protected float baseTopSpeed_ = 200.0f;

        /// <summary>
        /// Added to maximumSteerAngle by MaximumSteerAngle when IsDrift is 0; the d_ variant below
        /// is used instead when IsDrift is nonzero.
        /// </summary>
        protected float groundSteerAngle = 0.0f;
        protected float d_groundSteerAngle = 0.0f;

        protected float groundVelocityRate = 0.0f;
        protected float d_groundVelocityRate = 0.0f;

        protected Vector3 prevPos;

        protected float prevSteering;

        /// <summary>
        /// Filled by ResetTireTable with unscaled limits and by ResetTireReinforceTable with
        /// upgrade-scaled values.
        /// </summary>
        [SerializeField]
        protected DriftInfo driftInfo = new DriftInfo();
        protected float ChangeDriftAngle;
        protected float oldVelocityMagnitude;
        protected float EndDriftBoosterTime;

        protected float CurrentDriftRot;
        protected float AddReverseAngle;
        protected float DriftDistance;
        protected int DriftStep;
        protected float EndDriftTime;

        protected Vector3 oldVelocity = Vector3.zero;

        protected float WellEscapeAngle = 15.0f;

        protected float oldRotation;
        public DescInfo DescInfo_;

        /// <summary>
        /// ResetOperationReinforceTable sets its torque and a default good-start duration;
        /// SetStartBooster can later replace that duration.
        /// </summary>
        [SerializeField]
        protected Revolt3.Race.Item.BoosterItem startBooster = new Revolt3.Race.Item.BoosterItem(Revolt3.Race.Item.Base.TYPE.Booster, 0);
        public int[] RaceItemLevel = new int[13];

        /// <summary>
        /// Reads the start timing from the stage UI, turns it into a result code through Constants,
        /// and passes it to the overload below.
        /// </summary>
        public bool SetStartBooster()
        {
            return SetStartBooster(Constants.GetStartBoosterResult(UISystem.uStage.UI.StartBoosterTiming));
        }

        /// <summary>
        /// The float is compared exactly: 0 picks the excellent duration and 1 the good one. Any
        /// other value leaves the duration as it was and returns false.
        /// </summary>
        public bool SetStartBooster(float _result)
        {
			if( _result == 0f ) {
                startBooster.DurationTime = GameManager.Instance.ExcellentStartBoosterTime;
                return true;
            } else if( _result == 1f ) {
                startBooster.DurationTime =  GameManager.Instance.GoodStartBoosterTime;
                return true;
            }

            return false;
        }

        private Revolt3.Race.Skill.NitroSkill nitro_;
        /// <summary>
        /// The getter builds the skill on first read through NewNitroSkill, which also loads its
        /// table values, so later reads get the same instance.
        /// </summary>
        public Revolt3.Race.Skill.NitroSkill Nitro
        {
            get
            {
                if (nitro_ == null)
                {
                    NewNitroSkill();
                }
                return nitro_;
            }
            protected set
            {
                nitro_ = value;
            }
        }

        protected float maxVelocityMagnitude_;
        private float maxSpeed_;
        /// <summary>
        /// The setter also derives maxVelocityMagnitude_ by dividing by the speed factor; a factor
        /// of 2 turns 200 into 100. Assign through the property so the two stay in step.
        /// </summary>
        public float MaxSpeed
        {
            get
            {
                return maxSpeed_;
            }
            protected set
            {
                maxSpeed_ = value;
                this.maxVelocityMagnitude_ = maxSpeed_ / Constants.GetSpeedFactor();
            }
        }


        /// <summary>
        /// OnFinishNitro checks this value and only changes the camera for LocalPlayer.
        /// </summary>
        public Control ControlType
        {
            get; protected set;
        }

        /// <summary>
        /// ResetTireReinforceTable keeps these copies of the friction curves it last wrote: F for
        /// wheels 0 and 1, B for wheels 2 and 3.
        /// </summary>
        protected WheelFrictionCurve originalSideCurveB;
        protected WheelFrictionCurve originalForwardCurveB;
        protected WheelFrictionCurve originalSideCurveF;
        protected WheelFrictionCurve originalForwardCurveF;
        /// <summary>
        /// Holds 7 until InitDriftInfo copies the Rigidbody's current limit.
        /// </summary>
        protected float originalMaxAngularVelocity = 7.0f;

        private Rigidbody _rigidbody;

        /// <summary>
        /// Looks the component up on first access and caches it; while no Rigidbody is attached,
        /// each access queries again.
        /// </summary>
        public Rigidbody rigidbody
        {
            get
            {
                if (_rigidbody == null)
                {
                    _rigidbody = GetComponent<Rigidbody>();
                }
                return _rigidbody;
            }
        }

        /// <summary>
        /// Only the CarDataTable setter assigns these cached tables; the step and upgrade tables
        /// come from CarTableData, and the rest come from DataManager lookups.
        /// </summary>
        private CarTableData _CarDataTable;
        private MyData.Data.RV3_CarJointTable _jointTable;
        private MyData.Data.RV3_CarOperationTable _operationTable;
        private MyData.Data.RV3_CarControlTable _controlTable;
        private MyData.Data.RV3_CarTireTable _tireTable;
        private MyData.Data.RV3_CarBodyTable _bodyTable;
        private MyData.Data.RV3_CarFrameTable _frameTable;

        private CarOperationStep _operationStepTable;
        private CarControlStep _controlStepTable;
        private CarTireStep _tireStepTable;

        private MyData.Data.RV3_CarUpgradeTable _upgrade;

		/// <summary>
		/// SetShareData fills its limit speed and torque rate.
		/// </summary>
		protected LimitTouque LimitTouque = new LimitTouque();
        public delegate void ChangeCarDataTable(CarInfo v_CarInfo);
        public ChangeCarDataTable OnChangeCarDataTable;

		/// <summary>
		/// These names fall back to an empty string before the matching table exists.
		/// </summary>
		protected string WheelPrefabName { get { if (_bodyTable == null) { return string.Empty; } return _bodyTable.WheelPrefab; } }
        protected string TireMaterialName { get { if (_tireStepTable == null) { return string.Empty; } return _tireStepTable.TirePrefab; } }
        protected string BoosterPrefabName { get { if (_bodyTable == null) { return string.Empty; } return _bodyTable.BoosterPrefab; } }
        public string FramePrefabName { get { if (_upgrade == null) { return string.Empty; } return _upgrade.FramePrefab; } }
		public int CarTableID { get { return carTableID; } }
        /// <summary>
        /// These two read the step tables with no null check, so a non-null car table must be
        /// assigned first.
        /// </summary>
        public int OperationPrefabID { get { return _operationStepTable.OPPrefabID; } }
        public int ControlPrefabID { get { return _controlStepTable.CONPrefabID; } }
		/// <summary>
		/// Example: with maximumSteerAngle 25 and groundSteerAngle 5, IsDrift 0 gives 30; with
		/// IsDrift 1 and d_groundSteerAngle 10 it gives 35.
		/// </summary>
		public float MaximumSteerAngle { get{ return ( IsDrift == 0 ? maximumSteerAngle + groundSteerAngle : maximumSteerAngle + d_groundSteerAngle ); } }
		public float TotalRCPoint { get{ return _CarDataTable.MajorStatWithReinforce.TotalScore; } }

        /// <summary>
        /// Only zero versus nonzero matters to MaximumSteerAngle; any nonzero value counts as
        /// drifting.
        /// </summary>
        public int IsDrift { get; set; }
        
		public int BodyDecalSlot { get { return _CarDataTable.BodyDecalSlot; } }
		/// <summary>
		/// Picks the paint row at the index given by BodyDecalSlot.
		/// </summary>
		public int[] BodyPaintInfo { get { return _CarDataTable.paintInfo[BodyDecalSlot]; } }
		/// <summary>
		/// Write-only. A null value resets the ID to 0 and notifies listeners, but keeps the part
		/// tables and physics values from the last car.
		/// </summary>
		public CarTableData CarDataTable
		{
			set
			{
				_CarDataTable = value;
                if (_CarDataTable == null)
                {
                    carTableID = 0;
                    if (OnChangeCarDataTable != null)
                    {
                        OnChangeCarDataTable.Invoke(this);
                    }
                    return;
                }
                else
                {
                    _jointTable = _CarDataTable.JointTable;
                    carTableID = _jointTable.ID;
                    // Each part table is fetched by the matching ID in the joint table.
                    _operationTable = MyData.Data.DataManager.GetRV3_CarOperationTable(_jointTable.OperationID);
                    _controlTable = MyData.Data.DataManager.GetRV3_CarControlTable(_jointTable.ControlID);
                    _tireTable = MyData.Data.DataManager.GetRV3_CarTireTable(_jointTable.TireID);
                    _bodyTable = MyData.Data.DataManager.GetRV3_CarBodyTable(_jointTable.BodyID);
                    _frameTable = MyData.Data.DataManager.GetRV3_CarFrameTable(_jointTable.FrameID);
                    _operationStepTable = _CarDataTable.OperationStepData;
                    _controlStepTable = _CarDataTable.ControlStepData;
                    _tireStepTable = _CarDataTable.TireStepData;
                    _upgrade = _CarDataTable.UpgradeTable;
                    // Runs before the notification below, so listeners see the recomputed values.
                    ResetUpgrade();

                    if (OnChangeCarDataTable != null)
                    {
                        OnChangeCarDataTable.Invoke(this);
                    }
                }
			}
		}
        /// <summary>
        /// Returns Onroad when no body table has been loaded.
        /// </summary>
        public MyData.Data.eBodyType BodyType { get { if (BodyTable == null) { return MyData.Data.eBodyType.Onroad; } return BodyTable.BodyType; } }
        public MyData.Data.RV3_CarBodyTable BodyTable { get { return _bodyTable; } }
        /// <summary>
        /// Copies down force from the body table whether or not an upgrade table exists; _bodyTable
        /// must be set.
        /// </summary>
        public void ResetBodyTable()
        {
            if (_upgrade == null)
            {
                downForce = _bodyTable.DownForce;
                return;
            }

            downForce = _bodyTable.DownForce;
        }
        /// <summary>
        /// Sets mass from the frame table only when a Rigidbody exists; otherwise it does nothing.
        /// </summary>
        public void ResetFrameTable()
        {
            if (_upgrade == null)
            {
                if (rigidbody != null)
                {
                    rigidbody.mass = _frameTable.Mass;
                    return;
                }
            }
            if (rigidbody != null)
            {
                rigidbody.mass = _frameTable.Mass;
            }
        }
        /// <summary>
        /// Each nitro stat sums the operation and tire base and step values, then scales them.
        /// Example: 50 + 10 + 30 + 10 = 100, times an upgrade of 1.2, gives 120. Reading Nitro in
        /// the guard creates the skill if needed; this does not recurse, because NewNitroSkill has
        /// already set nitro_ before it calls back here.
        /// </summary>
        public void SetNitroTable()
        {
            if (Nitro == null || _operationTable == null || _tireTable == null || _upgrade == null)
            {
                return;
            }
            Nitro.MaxCapacity = (_operationTable.NitroCapacity + _operationStepTable.NitroCapacity + _tireTable.NitroCapacity + _tireStepTable.NitroCapacity) * _upgrade.NitroCapacity;
            Nitro.AddTopSpeed = (_operationTable.UINitro + _operationStepTable.UINitro + _tireTable.UINitro + _tireStepTable.UINitro) * _upgrade.UINitro;
            Nitro.AddTorque = (_operationTable.NitroAddSpeed + _operationStepTable.NitroAddSpeed + _tireTable.NitroAddSpeed + _tireStepTable.NitroAddSpeed) * _upgrade.NitroAddSpeed;
        }
        /// <summary>
        /// Computes values that draw on the operation, control and tire tables together, so each of
        /// the three reinforce methods calls it. Limit speed is divided by the speed factor, the
        /// same conversion MaxSpeed uses. Torque rate sums only the base tables, with no step or
        /// upgrade term.
        /// </summary>
        private void SetShareData()
        {
            if (_upgrade == null)
            {
                return;
            }
            this.LimitTouque.LimitSpeed			= (_operationTable.LimitSpeed + _operationStepTable.LimitSpeed + _controlStepTable.LimitSpeed + _tireStepTable.LimitSpeed )* _upgrade.LimitSpeed / Constants.GetSpeedFactor();
            this.LimitTouque.TouqueRate			= _operationTable.TouqueRate + _controlTable.TouqueRate + _tireTable.TouqueRate;
            if (rigidbody != null)
            {
                rigidbody.angularDrag = ((_operationTable.AngularDrag + _operationStepTable.AngularDrag + _controlTable.AngularDrag + _controlStepTable.AngularDrag + _tireTable.AngularDrag + _tireStepTable.AngularDrag) * _upgrade.AngularDrag);
            }
            reverseTorque				= (_operationTable.ReverseTorque + _operationStepTable.ReverseTorque + _controlTable.ReverseTorque + _controlStepTable.ReverseTorque + _tireTable.ReverseTorque + _tireStepTable.ReverseTorque) * _upgrade.ReverseTorque;
            // This overwrites the serialized steering angle once a car with an upgrade table is
            // applied.
            maximumSteerAngle			= (_operationTable.MaximumSteerAngle + _operationStepTable.MaximumSteerAngle + _controlTable.MaximumSteerAngle + _controlStepTable.MaximumSteerAngle + _tireTable.MaximumSteerAngle + _tireStepTable.MaximumSteerAngle) * _upgrade.MaximumSteerAngle;
        }
        /// <summary>
        /// Applies nitro values first, then the upgrade-scaled operation values.
        /// </summary>
        public void ResetOperationTable()
        {
            SetNitroTable();
            ResetOperationReinforceTable();
        }
        /// <summary>
        /// Without an upgrade table, torque, top speed and booster keep their earlier values.
        /// </summary>
        public void ResetOperationReinforceTable()
        {
            if (_upgrade == null)
            {
                return;
            }

            SetShareData();

            fullTorqueOverAllWheels		= (_operationTable.FullTorqueOverAllWheel + _operationStepTable.FullTorqueOverAllWheel) * _upgrade.FullTorqueOverAllWheel;
			baseTopSpeed_				= (_operationTable.TopSpeed + _operationStepTable.TopSpeed) * _upgrade.TopSpeed;
            // The good-start time serves as the default duration until SetStartBooster chooses
            // one.
            startBooster.Set(           (_operationTable.StartBoosterTorque + _operationStepTable.StartBoosterTorque) * _upgrade.StartBoosterTorque, GameManager.Instance.GoodStartBoosterTime);
        }
        /// <summary>
        /// Suspension distance and force point come from the base control table without upgrade
        /// scaling, and they are applied even when no upgrade table exists.
        /// </summary>
        public void ResetControlTable()
        {
            for (int i = 0; i < wheelColliders.Length; ++i)
            {
                wheelColliders[i].suspensionDistance = _controlTable.WheelSuspensionDistance;
                wheelColliders[i].forceAppPointDistance = _controlTable.WheelForceAppPointDistance;
            }
            ResetControlReinforceTable();
        }
        public void ResetControlReinforceTable()
        {
            if (_upgrade == null)
            {
                return;
            }

            SetShareData();

            for (int i = 0; i < wheelColliders.Length; ++i)
            {
                // JointSpring is a struct, so the copy is edited and then written back; editing it
                // without that assignment would change nothing on the wheel.
                JointSpring _jointSpring = wheelColliders[i].suspensionSpring;
                _jointSpring.spring = (_controlTable.WheelSpring + _controlStepTable.WheelSpring) * _upgrade.WheelSpring;
                _jointSpring.damper = (_controlTable.WheelDamper + _controlStepTable.WheelDamper) * _upgrade.WheelDamper;

                _jointSpring.targetPosition = _controlTable.WheelTargetPosion * _upgrade.WheelDamper;

                wheelColliders[i].suspensionSpring = _jointSpring;
            }
        }
        /// <summary>
        /// Wheel mass, damping and the drift speed and time limits are taken unscaled from the base
        /// tire table.
        /// </summary>
        public void ResetTireTable()
        {
            for (int i = 0; i < wheelColliders.Length; ++i)
            {
                wheelColliders[i].mass = _tireTable.WheelMass;
                wheelColliders[i].wheelDampingRate = _tireTable.WheelDampingRate;
            }
            driftInfo.LimitSpeed		= _tireTable.DriftLimitSpeed;
            driftInfo.EndSpeed			= _tireTable.DriftEndSpeed;
            driftInfo.EndCheckTime		= _tireTable.DriftEndCheckTime;
            
			ResetTireReinforceTable();
        }
        public void ResetTireReinforceTable()
        {
            if (_upgrade == null)
            {
                return;
            }

            SetShareData();
            if (rigidbody != null)
            {
                // Uses the same formula as SetShareData, which ran just above.
                rigidbody.angularDrag = (_operationTable.AngularDrag + _operationStepTable.AngularDrag + _controlTable.AngularDrag + _controlStepTable.AngularDrag + _tireTable.AngularDrag + _tireStepTable.AngularDrag) * _upgrade.AngularDrag;
            }
            // The existing curves of wheels 0 and 2 serve as templates, so fields not assigned
            // below, such as stiffness, keep their current values; the curves are structs and must
            // be assigned back.
            WheelFrictionCurve _originalForwardCurveF = wheelColliders[0].forwardFriction;
            WheelFrictionCurve _originalSideCurveF = wheelColliders[0].sidewaysFriction;
            WheelFrictionCurve _originalForwardCurveR = wheelColliders[2].forwardFriction;
            WheelFrictionCurve _originalSideCurveR = wheelColliders[2].sidewaysFriction;

            _originalForwardCurveF.extremumSlip = (_tireTable.FExtremumSlipF + _tireStepTable.FExtremumSlipF) * _upgrade.FExtremumSlipF;
            _originalForwardCurveF.extremumValue = (_tireTable.FExtremumValueF + _tireStepTable.FExtremumValueF) * _upgrade.FExtremumValueF;
            _originalForwardCurveF.asymptoteSlip = (_tireTable.FAsymptoteSlipF + _tireStepTable.FAsymptoteSlipF) * _upgrade.FAsymptoteSlipF;
            _originalForwardCurveF.asymptoteValue = (_tireTable.FAsymptoteValueF + _tireStepTable.FAsymptoteValueF) * _upgrade.FAsymptoteValueF;

            _originalSideCurveF.extremumSlip = (_tireTable.SExtremumSlipF + _tireStepTable.SExtremumSlipF) * _upgrade.SExtremumSlipF;
            _originalSideCurveF.extremumValue = (_tireTable.SExtremumValueF + _tireStepTable.SExtremumValueF) * _upgrade.SExtremumValueF;
            _originalSideCurveF.asymptoteSlip = (_tireTable.SAsymptoteSlipF + _tireStepTable.SAsymptoteSlipF) * _upgrade.SAsymptoteSlipF;
            _originalSideCurveF.asymptoteValue = (_tireTable.SAsymptoteValueF + _tireStepTable.SAsymptoteValueF) * _upgrade.SAsymptoteValueF;

            // The chained assignment gives wheels 0 and 1 the same curve and stores it in the
            // front cache fields.
            wheelColliders[0].forwardFriction = wheelColliders[1].forwardFriction = originalForwardCurveF = _originalForwardCurveF;
            wheelColliders[0].sidewaysFriction = wheelColliders[1].sidewaysFriction = originalSideCurveF = _originalSideCurveF;

            _originalForwardCurveR.extremumSlip = (_tireTable.FExtremumSlipR + _tireStepTable.FExtremumSlipR) * _upgrade.FExtremumSlipR;
            _originalForwardCurveR.extremumValue = (_tireTable.FExtremumValueR + _tireStepTable.FExtremumValueR) * _upgrade.FExtremumValueR;
            _originalForwardCurveR.asymptoteSlip = (_tireTable.FAsymptoteSlipR + _tireStepTable.FAsymptoteSlipR) * _upgrade.FAsymptoteSlipR;
            _originalForwardCurveR.asymptoteValue = (_tireTable.FAsymptoteValueR + _tireStepTable.FAsymptoteValueR) * _upgrade.FAsymptoteValueR;

            _originalSideCurveR.extremumSlip = (_tireTable.SExtremumSlipR + _tireStepTable.SExtremumSlipR) * _upgrade.SExtremumSlipR;
            _originalSideCurveR.extremumValue = (_tireTable.SExtremumValueR + _tireStepTable.SExtremumValueR) * _upgrade.SExtremumValueR;
            _originalSideCurveR.asymptoteSlip = (_tireTable.SAsymptoteSlipR + _tireStepTable.SAsymptoteSlipR) * _upgrade.SAsymptoteSlipR;
            _originalSideCurveR.asymptoteValue = (_tireTable.SAsymptoteValueR + _tireStepTable.SAsymptoteValueR) * _upgrade.SAsymptoteValueR;

            // Rear wheels 2 and 3 share one curve, which is also kept in the B cache fields.
            wheelColliders[2].forwardFriction = wheelColliders[3].forwardFriction = originalForwardCurveB = _originalForwardCurveR;
            wheelColliders[2].sidewaysFriction = wheelColliders[3].sidewaysFriction = originalSideCurveB = _originalSideCurveR;

            driftInfo.BreakTorque		= (_tireTable.DriftBreakTouque + _tireStepTable.DriftBreakTouque) * _upgrade.DriftBreakTouque;
            driftInfo.HoldTime			= (_tireTable.DriftHoldTime + _tireStepTable.DriftHoldTime) * _upgrade.DriftHoldTime;
            driftInfo.SteerAngle		= (_tireTable.DriftSteerAngle + _tireStepTable.DriftSteerAngle) * _upgrade.DriftSteerAngle;
			driftInfo.MaxAngularVelocity= (_tireTable.DriftMaxAngularVelocity + _tireStepTable.DriftMaxAngularVelocity) * _upgrade.DriftMaxAngularVelocity;

            // Separation angles, slip rates, rotation and end-booster time use the base tire
            // values with no step or upgrade term.
            driftInfo.SeparationAngle1	= _tireTable.DriftSeparationAngle1;
            driftInfo.SeparationAngle2	= _tireTable.DriftSeparationAngle2;
            driftInfo.SeparationAngle3	= _tireTable.DriftSeparationAngle3;

            driftInfo.SlipRate1			= _tireTable.DriftSlipRate1;
            driftInfo.SlipRate2			= _tireTable.DriftSlipRate2;
            driftInfo.SlipRate3			= _tireTable.DriftSlipRate3;
            driftInfo.SlipRate4			= _tireTable.DriftSlipRate4;

            driftInfo.TransformRotate	= _tireTable.DriftTransformRotate;
            
			driftInfo.EndBoosterTime	= _tireTable.DriftEndBoosterTime;

            // Holds the square of the table distance, so a table value of 5 becomes 25.
            driftInfo.Distance			= _tireTable.DriftDistance * _tireTable.DriftDistance;

            InitDriftInfo();
        }
		/// <summary>
		/// Copies the Rigidbody's current angular velocity limit; it runs at the end of the tire
		/// step and needs a Rigidbody, since it does not check for null.
		/// </summary>
		protected void InitDriftInfo()
		{
			originalMaxAngularVelocity = rigidbody.maxAngularVelocity;
		}
		/// <summary>
		/// Order: body, then frame, operation, control and tire. The operation, control and tire
		/// reinforce steps each re-run SetShareData, and by then every table has already been
		/// loaded by the CarDataTable setter.
		/// </summary>
		public void ResetUpgrade()
		{
			ResetBodyTable();
			ResetFrameTable();
			ResetOperationTable();
			ResetControlTable();
			ResetTireTable();
		}
        /// <summary>
        /// Creates the skill, or resets the existing one; either way it makes sure OnFinish is
        /// attached and then reloads the table values.
        /// </summary>
        public void NewNitroSkill()
        {
            if (nitro_ == null)
            {
                nitro_ = new NitroSkill();
                nitro_.OnFinish = new NitroSkill.onFinish(OnFinishNitro);
            }
            else
            {
                if (nitro_.OnFinish == null)
                {
                    nitro_.OnFinish = new NitroSkill.onFinish(OnFinishNitro);
                }
                nitro_.Reset();
            }
            SetNitroTable();
        }
        /// <summary>
        /// Setting MaxSpeed through the property also recomputes maxVelocityMagnitude_. Only the
        /// local player's camera leaves nitro mode.
        /// </summary>
        private void OnFinishNitro()
        {
            this.MaxSpeed = this.baseTopSpeed_;
            if (ControlType == CarInfo.Control.LocalPlayer)
            {
                CameraManager.Instance.SetUseNitro(false);
            }
        }

        public enum Control
        {
            LocalPlayer,
            Player,
            AI
        }
    }
}
