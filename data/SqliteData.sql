-- SqliteData.db: one table per row class, named after the class; the key columns come first.

CREATE TABLE RV3_AICarGroupTable ("ID" INTEGER, "AICarCount" INTEGER, "AICarPartsJoint1" INTEGER, "AICarSetting1" INTEGER, "AIItemSetting1" INTEGER, "AICarPartsJoint2" INTEGER, "AICarSetting2" INTEGER, "AIItemSetting2" INTEGER, "AICarPartsJoint3" INTEGER, "AICarSetting3" INTEGER, "AIItemSetting3" INTEGER, "AICarPartsJoint4" INTEGER, "AICarSetting4" INTEGER, "AIItemSetting4" INTEGER, "AICarPartsJoint5" INTEGER, "AICarSetting5" INTEGER, "AIItemSetting5" INTEGER, "AICarPartsJoint6" INTEGER, "AICarSetting6" INTEGER, "AIItemSetting6" INTEGER, "AICarPartsJoint7" INTEGER, "AICarSetting7" INTEGER, "AIItemSetting7" INTEGER, "AICarPartsJoint8" INTEGER, "AICarSetting8" INTEGER, "AIItemSetting8" INTEGER, "AICarPartsJoint9" INTEGER, "AICarSetting9" INTEGER, "AIItemSetting9" INTEGER, "AICarPartsJoint10" INTEGER, "AICarSetting10" INTEGER, "AIItemSetting10" INTEGER, "AICarPartsJoint11" INTEGER, "AICarSetting11" INTEGER, "AIItemSetting11" INTEGER, "AICarPartsJoint12" INTEGER, "AICarSetting12" INTEGER, "AIItemSetting12" INTEGER, "AICarPartsJoint13" INTEGER, "AICarSetting13" INTEGER, "AIItemSetting13" INTEGER);
INSERT INTO RV3_AICarGroupTable VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);

CREATE TABLE RV3_AICarSettingTable ("ID" INTEGER, "Desc" TEXT, "AIEmblemIn" INTEGER, "AIEmblemOut" INTEGER, "AINation" INTEGER, "AIName" INTEGER, "AICarNormalTargetOffset" REAL, "AICarNormalTargetFactor" REAL, "AICarNormalSpeedOffset" REAL, "AICarNormalSpeedFactor" REAL, "AICarCornerTargetOffset" REAL, "AICarCornerTargetFactor" REAL, "AICarCornerSpeedOffset" REAL, "AICarCornerSpeedFactor" REAL, "AICarP2PThreshold" REAL, "AICarProbICD" REAL, "AICarFrontCrashArea" REAL, "AICarCrashAvoidDistance" REAL, "AICarCrashAvoidSpeedRate" REAL, "AICarWrongWayFlipTime" REAL, "AICarCrashStopFlipTime" REAL, "AICarDriftUseRate" INTEGER, "AICarNitroUseRate" INTEGER, "AICarItem1GroupLevel" INTEGER, "AICarItem2GroupLevel" INTEGER, "AICarItem3GroupLevel" INTEGER, "AICarPlayerMinDistance1" REAL, "AICarPlayerMaxDistance1" REAL, "AICarPlayerTouqueValue1" REAL, "AICarPlayerAngleValue1" REAL, "AICarPlayerMinDistance2" REAL, "AICarPlayerMaxDistance2" REAL, "AICarPlayerTouqueValue2" REAL, "AICarPlayerAngleValue2" REAL, "AICarPlayerMinDistance3" REAL, "AICarPlayerMaxDistance3" REAL, "AICarPlayerTouqueValue3" REAL, "AICarPlayerAngleValue3" REAL, "AICarPlayerMinDistance4" REAL, "AICarPlayerMaxDistance4" REAL, "AICarPlayerTouqueValue4" REAL, "AICarPlayerAngleValue4" REAL, "AICarPlayerMinDistance5" REAL, "AICarPlayerMaxDistance5" REAL, "AICarPlayerTouqueValue5" REAL, "AICarPlayerAngleValue5" REAL, "AICarPlayerMinDistance6" REAL, "AICarPlayerMaxDistance6" REAL, "AICarPlayerTouqueValue6" REAL, "AICarPlayerAngleValue6" REAL, "AICarPlayerMinDistance7" REAL, "AICarPlayerMaxDistance7" REAL, "AICarPlayerTouqueValue7" REAL, "AICarPlayerAngleValue7" REAL, "AICarPlayerMinDistance8" REAL, "AICarPlayerMaxDistance8" REAL, "AICarPlayerTouqueValue8" REAL, "AICarPlayerAngleValue8" REAL, "AICarPlayerMinDistance9" REAL, "AICarPlayerMaxDistance9" REAL, "AICarPlayerTouqueValue9" REAL, "AICarPlayerAngleValue9" REAL, "AICarPlayerMinDistance10" REAL, "AICarPlayerMaxDistance10" REAL, "AICarPlayerTouqueValue10" REAL, "AICarPlayerAngleValue10" REAL);
INSERT INTO RV3_AICarSettingTable VALUES
(1, 'Desc1', 1, 1, 0, 1, 3.0, 3.25, 3.5, 3.75, 4.0, 4.25, 4.5, 4.75, 5.0, 5.25, 5.5, 5.75, 6.0, 6.25, 6.5, 1, 1, 1, 1, 1, 8.0, 8.25, 8.5, 8.75, 9.0, 9.25, 9.5, 9.75, 10.0, 10.25, 10.5, 10.75, 11.0, 11.25, 11.5, 11.75, 12.0, 12.25, 12.5, 12.75, 13.0, 13.25, 13.5, 13.75, 14.0, 14.25, 14.5, 14.75, 15.0, 15.25, 15.5, 15.75, 16.0, 16.25, 16.5, 16.75, 17.0, 17.25, 17.5, 17.75),
(2, 'Desc2', 2, 2, 1, 2, 4.5, 4.75, 5.0, 5.25, 5.5, 5.75, 6.0, 6.25, 6.5, 6.75, 7.0, 7.25, 7.5, 7.75, 8.0, 2, 2, 2, 2, 2, 9.5, 9.75, 10.0, 10.25, 10.5, 10.75, 11.0, 11.25, 11.5, 11.75, 12.0, 12.25, 12.5, 12.75, 13.0, 13.25, 13.5, 13.75, 14.0, 14.25, 14.5, 14.75, 15.0, 15.25, 15.5, 15.75, 16.0, 16.25, 16.5, 16.75, 17.0, 17.25, 17.5, 17.75, 18.0, 18.25, 18.5, 18.75, 19.0, 19.25);

CREATE TABLE RV3_CampaignModeTable ("ID" INTEGER, "TrackDifficulty" REAL);
INSERT INTO RV3_CampaignModeTable VALUES
(1, 0.8),
(2, 1.0),
(3, 1.2);

CREATE TABLE RV3_CarBodyCameraTable ("ID" INTEGER, "C1_PositionX" REAL, "C1_PositionY" REAL, "C1_PositionZ" REAL, "C1_RotationX" REAL, "C1_RotationY" REAL, "C1_RotationZ" REAL, "C1_UIFOV" REAL, "C1_OriginalFOV" REAL, "C1_AddFieldofViewCam" REAL, "C1_TurnSpeed" REAL, "C1_RollSpeed" REAL, "C1_SpinTurnLimit" REAL, "C1_RollLimit" REAL, "C1_TargetVelocityLowerLimit" REAL, "C1_MinCamDis" REAL, "C1_MaxCamDis" REAL, "C1_RaceUILPX" REAL, "C1_RaceUILPY" REAL, "C1_RaceUILPZ" REAL, "C1_RaceUILSX" REAL, "C1_RaceUILSY" REAL, "C1_RaceUILSZ" REAL, "C1_RaceUIRPX" REAL, "C1_RaceUIRPY" REAL, "C1_RaceUIRPZ" REAL, "C1_RaceUIRSX" REAL, "C1_RaceUIRSY" REAL, "C1_RaceUIRSZ" REAL, "C2_PositionX" REAL, "C2_PositionY" REAL, "C2_PositionZ" REAL, "C2_RotationX" REAL, "C2_RotationY" REAL, "C2_RotationZ" REAL, "C2_UIFOV" REAL, "C2_OrigianlFOV" REAL, "C2_AddFieldofViewCam" REAL, "C2_TurnSpeed" REAL, "C2_RollSpeed" REAL, "C2_SpinTurnLimit" REAL, "C2_RollLimit" REAL, "C2_TargetVelocityLowerLimit" REAL, "C2_MinCamDis" REAL, "C2_MaxCamDis" REAL, "C2_RaceUILPX" REAL, "C2_RaceUILPY" REAL, "C2_RaceUILPZ" REAL, "C2_RaceUILSX" REAL, "C2_RaceUILSY" REAL, "C2_RaceUILSZ" REAL, "C2_RaceUIRPX" REAL, "C2_RaceUIRPY" REAL, "C2_RaceUIRPZ" REAL, "C2_RaceUIRSX" REAL, "C2_RaceUIRSY" REAL, "C2_RaceUIRSZ" REAL, "C3_PositionX" REAL, "C3_PositionY" REAL, "C3_PositionZ" REAL, "C3_RotationX" REAL, "C3_RotationY" REAL, "C3_RotationZ" REAL, "C3_UIFOV" REAL, "C3_OrigianlFOV" REAL, "C3_AddFieldofViewCam" REAL, "C3_TurnSpeed" REAL, "C3_RollSpeed" REAL, "C3_SpinTurnLimit" REAL, "C3_RollLimit" REAL, "C3_TargetVelocityLowerLimit" REAL, "C3_MinCamDis" REAL, "C3_MaxCamDis" REAL, "C3_RaceUILPX" REAL, "C3_RaceUILPY" REAL, "C3_RaceUILPZ" REAL, "C3_RaceUILSX" REAL, "C3_RaceUILSY" REAL, "C3_RaceUILSZ" REAL, "C3_RaceUIRPX" REAL, "C3_RaceUIRPY" REAL, "C3_RaceUIRPZ" REAL, "C3_RaceUIRSX" REAL, "C3_RaceUIRSY" REAL, "C3_RaceUIRSZ" REAL);
INSERT INTO RV3_CarBodyCameraTable VALUES
(1, 1.75, 2.0, 2.25, 2.5, 2.75, 3.0, 3.25, 3.5, 3.75, 4.0, 4.25, 4.5, 4.75, 5.0, 5.25, 5.5, 5.75, 6.0, 6.25, 6.5, 6.75, 7.0, 7.25, 7.5, 7.75, 8.0, 8.25, 8.5, 8.75, 9.0, 9.25, 9.5, 9.75, 10.0, 10.25, 10.5, 10.75, 11.0, 11.25, 11.5, 11.75, 12.0, 12.25, 12.5, 12.75, 13.0, 13.25, 13.5, 13.75, 14.0, 14.25, 14.5, 14.75, 15.0, 15.25, 15.5, 15.75, 16.0, 16.25, 16.5, 16.75, 17.0, 17.25, 17.5, 17.75, 18.0, 18.25, 18.5, 18.75, 19.0, 19.25, 19.5, 19.75, 20.0, 20.25, 20.5, 20.75, 21.0, 21.25, 21.5, 21.75, 22.0, 22.25, 22.5),
(2, 3.25, 3.5, 3.75, 4.0, 4.25, 4.5, 4.75, 5.0, 5.25, 5.5, 5.75, 6.0, 6.25, 6.5, 6.75, 7.0, 7.25, 7.5, 7.75, 8.0, 8.25, 8.5, 8.75, 9.0, 9.25, 9.5, 9.75, 10.0, 10.25, 10.5, 10.75, 11.0, 11.25, 11.5, 11.75, 12.0, 12.25, 12.5, 12.75, 13.0, 13.25, 13.5, 13.75, 14.0, 14.25, 14.5, 14.75, 15.0, 15.25, 15.5, 15.75, 16.0, 16.25, 16.5, 16.75, 17.0, 17.25, 17.5, 17.75, 18.0, 18.25, 18.5, 18.75, 19.0, 19.25, 19.5, 19.75, 20.0, 20.25, 20.5, 20.75, 21.0, 21.25, 21.5, 21.75, 22.0, 22.25, 22.5, 22.75, 23.0, 23.25, 23.5, 23.75, 24.0);

CREATE TABLE RV3_CarBodyDefaultPaintTable ("ID" INTEGER, "DefalutBodyColor" TEXT);
INSERT INTO RV3_CarBodyDefaultPaintTable VALUES
(1, 'DefalutBodyColor1'),
(2, 'DefalutBodyColor2');

CREATE TABLE RV3_CarBodyPaintTable ("ID" INTEGER, "BodyColor1" INTEGER, "BodyColor2" INTEGER, "BodyColor3" INTEGER, "BodyColor4" INTEGER);
INSERT INTO RV3_CarBodyPaintTable VALUES
(1, 1, 1, 1, 1),
(2, 2, 2, 2, 2);

CREATE TABLE RV3_CarBodyTable ("ID" INTEGER, "BodyType" INTEGER, "BodyStartGrade" INTEGER, "BodyEndGrade" INTEGER, "CarGrade" INTEGER, "CarJointID" INTEGER, "CarBodyName" INTEGER, "CarBodyIcon" TEXT, "DownForce" REAL, "Mass" REAL, "CarDriveType" INTEGER, "DecalOption1" INTEGER, "DecalOption2" INTEGER, "DecalGroup" INTEGER, "PaintID" INTEGER, "DecalID" INTEGER, "WheelPrefab" TEXT, "BoosterPrefab" TEXT, "BodyHeight" REAL, "BodySize" REAL, "CarKitID" INTEGER, "CarKitValue" INTEGER, "UIDriveType" INTEGER, "UICarMaker" INTEGER, "CarValue" INTEGER, "ScrPosX" REAL, "ScrPosY" REAL, "ScrPosZ" REAL, "ScrRotX" REAL, "ScrRotY" REAL, "ScrRotZ" REAL, "MassOffSet" REAL);
INSERT INTO RV3_CarBodyTable VALUES
(1, 0, 1, 1, 1, 1, 1, 'CarBodyIcon1', 3.5, 3.75, 0, 1, 1, 1, 1, 1, 'WheelPrefab1', 'BoosterPrefab1', 6.0, 6.25, 1, 1, 0, 0, 1, 7.75, 8.0, 8.25, 8.5, 8.75, 9.0, 9.25),
(2, 1, 2, 2, 2, 2, 2, 'CarBodyIcon2', 5.0, 5.25, 1, 2, 2, 2, 2, 2, 'WheelPrefab2', 'BoosterPrefab2', 7.5, 7.75, 2, 2, 1, 1, 2, 9.25, 9.5, 9.75, 10.0, 10.25, 10.5, 10.75);

CREATE TABLE RV3_CarControlPaintTable ("ID" INTEGER, "ControlPrefab" TEXT, "InGameUse" INTEGER, "ControlColor1" TEXT, "ControlColor2" TEXT, "ControlColor3" TEXT, "ControlColor4" TEXT, "ControlColor5" TEXT, "ControlColor6" TEXT, "ControlColor7" TEXT, "ControlColor8" TEXT, "ControlColor9" TEXT, "ControlColor10" TEXT);
INSERT INTO RV3_CarControlPaintTable VALUES
(1, 'ControlPrefab1', 1, 'ControlColor11', 'ControlColor21', 'ControlColor31', 'ControlColor41', 'ControlColor51', 'ControlColor61', 'ControlColor71', 'ControlColor81', 'ControlColor91', 'ControlColor101'),
(2, 'ControlPrefab2', 2, 'ControlColor12', 'ControlColor22', 'ControlColor32', 'ControlColor42', 'ControlColor52', 'ControlColor62', 'ControlColor72', 'ControlColor82', 'ControlColor92', 'ControlColor102');

CREATE TABLE RV3_CarControlStepTable ("ID" INTEGER, "PartsPosition" INTEGER, "Step" INTEGER, "NextID" INTEGER, "JumpID" INTEGER, "PartsName" INTEGER, "CoinCost" INTEGER, "MaterialType" INTEGER, "MaterialCost" INTEGER, "LimitSpeed" REAL, "AngularDrag" REAL, "MaximumSteerAngle" REAL, "ReverseTorque" REAL, "BrakeTorque" REAL, "WheelSpring" REAL, "WheelDamper" REAL, "UITopSpeed" REAL, "UIAccelerator" REAL, "UIHandling" REAL, "UINitro" REAL, "UIPower" REAL, "TotalScore" REAL, "CONPrefabID" INTEGER);
INSERT INTO RV3_CarControlStepTable VALUES
(201, 0, 11, 202, 203, 0, 500, 0, 0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 1),
(201, 1, 11, 0, 0, 11, 100, 1001, 2, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 1),
(201, 2, 11, 0, 0, 12, 110, 1002, 3, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1),
(201, 3, 11, 0, 0, 13, 120, 1003, 4, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1),
(201, 4, 11, 0, 0, 14, 300, 1004, 1, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 1),
(202, 0, 12, 203, 0, 0, 600, 0, 0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 1),
(202, 1, 12, 0, 0, 11, 130, 1001, 3, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 1),
(202, 2, 12, 0, 0, 12, 140, 1002, 4, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1),
(202, 3, 12, 0, 0, 13, 150, 0, 0, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1),
(203, 0, 13, 0, 0, 0, 0, 0, 0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 1);

CREATE TABLE RV3_CarControlTable ("ID" INTEGER, "TouqueRate" REAL, "AngularDrag" REAL, "MaximumSteerAngle" REAL, "ReverseTorque" REAL, "BrakeTorque" REAL, "WheelSuspensionDistance" REAL, "WheelForceAppPointDistance" REAL, "WheelSpring" REAL, "WheelDamper" REAL, "WheelTargetPosion" REAL, "UITopSpeed" REAL, "UIAccelerator" REAL, "UIHandling" REAL, "UINitro" REAL, "UIPower" REAL, "TotalScore" REAL);
INSERT INTO RV3_CarControlTable VALUES
(1, 1.75, 2.0, 2.25, 2.5, 2.75, 3.0, 3.25, 3.5, 3.75, 4.0, 4.25, 4.5, 4.75, 5.0, 5.25, 5.5),
(2, 3.25, 3.5, 3.75, 4.0, 4.25, 4.5, 4.75, 5.0, 5.25, 5.5, 5.75, 6.0, 6.25, 6.5, 6.75, 7.0);

CREATE TABLE RV3_CarDecalGroupTable ("ID" INTEGER, "Prefab" TEXT, "Count" INTEGER, "Index1" INTEGER, "Index2" INTEGER, "Index3" INTEGER, "Index4" INTEGER, "Index5" INTEGER, "Index6" INTEGER, "Index7" INTEGER, "Index8" INTEGER, "Index9" INTEGER, "Index10" INTEGER);
INSERT INTO RV3_CarDecalGroupTable VALUES
(1, 'Prefab1', 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 'Prefab2', 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);

CREATE TABLE RV3_CarDecalTable ("ID" INTEGER, "Icon" TEXT, "ResourceName" TEXT, "Color" INTEGER, "CostType" INTEGER, "CostValue" INTEGER);
INSERT INTO RV3_CarDecalTable VALUES
(1, 'Icon1', 'ResourceName1', 1, 0, 1),
(2, 'Icon2', 'ResourceName2', 2, 1, 2);

CREATE TABLE RV3_CarFrameTable ("ID" INTEGER, "Desc" TEXT, "Mass" REAL, "CarDriveType" INTEGER);
INSERT INTO RV3_CarFrameTable VALUES
(1, 'Desc1', 2.0, 0),
(2, 'Desc2', 3.5, 1);

CREATE TABLE RV3_CarJointTable ("ID" INTEGER, "OperationID" INTEGER, "OperationLV" INTEGER, "ControlID" INTEGER, "ControlLV" INTEGER, "TireID" INTEGER, "TireLV" INTEGER, "BodyID" INTEGER, "UpgradeLV" INTEGER, "FrameID" INTEGER, "FrameLV" INTEGER);
INSERT INTO RV3_CarJointTable VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);

CREATE TABLE RV3_CarOperationPaintTable ("ID" INTEGER, "OperationPrefab" TEXT, "InGameUse" INTEGER, "OperationColor1" TEXT, "OperationColor2" TEXT, "OperationColor3" TEXT, "OperationColor4" TEXT, "OperationColor5" TEXT, "OperationColor6" TEXT, "OperationColor7" TEXT, "OperationColor8" TEXT, "OperationColor9" TEXT, "OperationColor10" TEXT);
INSERT INTO RV3_CarOperationPaintTable VALUES
(1, 'OperationPrefab1', 1, 'OperationColor11', 'OperationColor21', 'OperationColor31', 'OperationColor41', 'OperationColor51', 'OperationColor61', 'OperationColor71', 'OperationColor81', 'OperationColor91', 'OperationColor101'),
(2, 'OperationPrefab2', 2, 'OperationColor12', 'OperationColor22', 'OperationColor32', 'OperationColor42', 'OperationColor52', 'OperationColor62', 'OperationColor72', 'OperationColor82', 'OperationColor92', 'OperationColor102');

CREATE TABLE RV3_CarOperationStepTable ("ID" INTEGER, "PartsPosition" INTEGER, "Step" INTEGER, "NextID" INTEGER, "JumpID" INTEGER, "PartsName" INTEGER, "CoinCost" INTEGER, "MaterialType" INTEGER, "MaterialCost" INTEGER, "TopSpeed" REAL, "FullTorqueOverAllWheel" REAL, "LimitSpeed" REAL, "StartBoosterTorque" REAL, "StartBoosterTime" REAL, "AngularDrag" REAL, "MaximumSteerAngle" REAL, "ReverseTorque" REAL, "BrakeTorque" REAL, "NitroCapacity" REAL, "NitroAddSpeed" REAL, "UITopSpeed" REAL, "UIAccelerator" REAL, "UIHandling" REAL, "UINitro" REAL, "UIPower" REAL, "TotalScore" REAL, "OPPrefabID" INTEGER, "OPSound" TEXT);
INSERT INTO RV3_CarOperationStepTable VALUES
(101, 0, 11, 102, 103, 0, 500, 0, 0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 1, 'OPSound_101'),
(101, 1, 11, 0, 0, 11, 100, 1001, 2, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 1, 'OPSound_101'),
(101, 2, 11, 0, 0, 12, 110, 1002, 3, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1, 'OPSound_101'),
(101, 3, 11, 0, 0, 13, 120, 1003, 4, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1, 'OPSound_101'),
(101, 4, 11, 0, 0, 14, 300, 1004, 1, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 1, 'OPSound_101'),
(102, 0, 12, 103, 0, 0, 600, 0, 0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 1, 'OPSound_102'),
(102, 1, 12, 0, 0, 11, 130, 1001, 3, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 1, 'OPSound_102'),
(102, 2, 12, 0, 0, 12, 140, 1002, 4, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1, 'OPSound_102'),
(102, 3, 12, 0, 0, 13, 150, 0, 0, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1, 'OPSound_102'),
(103, 0, 13, 0, 0, 0, 0, 0, 0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 1, 'OPSound_103');

CREATE TABLE RV3_CarOperationTable ("ID" INTEGER, "TopSpeed" REAL, "FullTorqueOverAllWheel" REAL, "LimitSpeed" REAL, "TouqueRate" REAL, "StartBoosterTorque" REAL, "StartBoosterTime" REAL, "AngularDrag" REAL, "MaximumSteerAngle" REAL, "ReverseTorque" REAL, "BrakeTorque" REAL, "NitroCapacity" REAL, "NitroAddSpeed" REAL, "UITopSpeed" REAL, "UIAccelerator" REAL, "UIHandling" REAL, "UINitro" REAL, "UIPower" REAL, "TotalScore" REAL);
INSERT INTO RV3_CarOperationTable VALUES
(1, 1.75, 2.0, 2.25, 2.5, 2.75, 3.0, 3.25, 3.5, 3.75, 4.0, 4.25, 4.5, 4.75, 5.0, 5.25, 5.5, 5.75, 6.0),
(2, 3.25, 3.5, 3.75, 4.0, 4.25, 4.5, 4.75, 5.0, 5.25, 5.5, 5.75, 6.0, 6.25, 6.5, 6.75, 7.0, 7.25, 7.5);

CREATE TABLE RV3_CarPackageTable ("PackageID" INTEGER, "Num" INTEGER, "CarJointID" INTEGER);
INSERT INTO RV3_CarPackageTable VALUES
(1, 1, 1),
(2, 1, 2);

CREATE TABLE RV3_CarTireStepTable ("ID" INTEGER, "PartsPosition" INTEGER, "Step" INTEGER, "NextID" INTEGER, "JumpID" INTEGER, "PartsName" INTEGER, "CoinCost" INTEGER, "MaterialType" INTEGER, "MaterialCost" INTEGER, "LimitSpeed" REAL, "AngularDrag" REAL, "MaximumSteerAngle" REAL, "ReverseTorque" REAL, "BrakeTorque" REAL, "FExtremumSlipF" REAL, "FExtremumValueF" REAL, "FAsymptoteSlipF" REAL, "FAsymptoteValueF" REAL, "SExtremumSlipF" REAL, "SExtremumValueF" REAL, "SAsymptoteSlipF" REAL, "SAsymptoteValueF" REAL, "FExtremumSlipR" REAL, "FExtremumValueR" REAL, "FAsymptoteSlipR" REAL, "FAsymptoteValueR" REAL, "SExtremumSlipR" REAL, "SExtremumValueR" REAL, "SAsymptoteSlipR" REAL, "SAsymptoteValueR" REAL, "DriftBreakTouque" REAL, "DriftHoldTime" REAL, "DriftSteerAngle" REAL, "DriftMaxAngularVelocity" REAL, "NitroCapacity" REAL, "NitroAddSpeed" REAL, "UITopSpeed" REAL, "UIAccelerator" REAL, "UIHandling" REAL, "UINitro" REAL, "UIPower" REAL, "TotalScore" REAL, "TirePrefab" TEXT);
INSERT INTO RV3_CarTireStepTable VALUES
(301, 0, 11, 302, 303, 0, 500, 0, 0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 11.0, 'TirePrefab_301'),
(301, 1, 11, 0, 0, 11, 100, 1001, 2, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 'TirePrefab_301'),
(301, 2, 11, 0, 0, 12, 110, 1002, 3, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 'TirePrefab_301'),
(301, 3, 11, 0, 0, 13, 120, 1003, 4, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 'TirePrefab_301'),
(301, 4, 11, 0, 0, 14, 300, 1004, 1, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 2.0, 'TirePrefab_301'),
(302, 0, 12, 303, 0, 0, 600, 0, 0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 12.0, 'TirePrefab_302'),
(302, 1, 12, 0, 0, 11, 130, 1001, 3, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 'TirePrefab_302'),
(302, 2, 12, 0, 0, 12, 140, 1002, 4, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 'TirePrefab_302'),
(302, 3, 12, 0, 0, 13, 150, 0, 0, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 'TirePrefab_302'),
(303, 0, 13, 0, 0, 0, 0, 0, 0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 13.0, 'TirePrefab_303');

CREATE TABLE RV3_CarTireTable ("ID" INTEGER, "TouqueRate" REAL, "AngularDrag" REAL, "MaximumSteerAngle" REAL, "ReverseTorque" REAL, "BrakeTorque" REAL, "WheelMass" REAL, "WheelDampingRate" REAL, "FExtremumSlipF" REAL, "FExtremumValueF" REAL, "FAsymptoteSlipF" REAL, "FAsymptoteValueF" REAL, "SExtremumSlipF" REAL, "SExtremumValueF" REAL, "SAsymptoteSlipF" REAL, "SAsymptoteValueF" REAL, "FExtremumSlipR" REAL, "FExtremumValueR" REAL, "FAsymptoteSlipR" REAL, "FAsymptoteValueR" REAL, "SExtremumSlipR" REAL, "SExtremumValueR" REAL, "SAsymptoteSlipR" REAL, "SAsymptoteValueR" REAL, "DriftLimitSpeed" REAL, "DriftEndSpeed" REAL, "DriftEndCheckTime" REAL, "DriftBreakTouque" REAL, "DriftHoldTime" REAL, "DriftSteerAngle" REAL, "DriftMaxAngularVelocity" REAL, "DriftTransformRotate" REAL, "DriftSeparationAngle1" INTEGER, "DriftSeparationAngle2" INTEGER, "DriftSeparationAngle3" INTEGER, "DriftSlipRate1" REAL, "DriftSlipRate2" REAL, "DriftSlipRate3" REAL, "DriftSlipRate4" REAL, "DriftDistance" REAL, "DriftEndBoosterTime" REAL, "NitroCapacity" REAL, "NitroAddSpeed" REAL, "UITopSpeed" REAL, "UIAccelerator" REAL, "UIHandling" REAL, "UINitro" REAL, "UIPower" REAL, "TotalScore" REAL);
INSERT INTO RV3_CarTireTable VALUES
(1, 1.75, 2.0, 2.25, 2.5, 2.75, 3.0, 3.25, 3.5, 3.75, 4.0, 4.25, 4.5, 4.75, 5.0, 5.25, 5.5, 5.75, 6.0, 6.25, 6.5, 6.75, 7.0, 7.25, 7.5, 7.75, 8.0, 8.25, 8.5, 8.75, 9.0, 9.25, 1, 1, 1, 10.25, 10.5, 10.75, 11.0, 11.25, 11.5, 11.75, 12.0, 12.25, 12.5, 12.75, 13.0, 13.25, 13.5),
(2, 3.25, 3.5, 3.75, 4.0, 4.25, 4.5, 4.75, 5.0, 5.25, 5.5, 5.75, 6.0, 6.25, 6.5, 6.75, 7.0, 7.25, 7.5, 7.75, 8.0, 8.25, 8.5, 8.75, 9.0, 9.25, 9.5, 9.75, 10.0, 10.25, 10.5, 10.75, 2, 2, 2, 11.75, 12.0, 12.25, 12.5, 12.75, 13.0, 13.25, 13.5, 13.75, 14.0, 14.25, 14.5, 14.75, 15.0);

CREATE TABLE RV3_CarUpgradeTable ("ID" INTEGER, "UpgradeLV" INTEGER, "NextLv" INTEGER, "CarEfficiencyDisplay" REAL, "TopSpeed" REAL, "FullTorqueOverAllWheel" REAL, "LimitSpeed" REAL, "LimitSpeed2" REAL, "LimitSpeed3" REAL, "LimitSpeed4" REAL, "StartBoosterTorque" REAL, "StartBoosterTime" REAL, "AngularDrag" REAL, "MaximumSteerAngle" REAL, "ReverseTorque" REAL, "BrakeTorque" REAL, "WheelSpring" REAL, "WheelDamper" REAL, "FExtremumSlipF" REAL, "FExtremumValueF" REAL, "FAsymptoteSlipF" REAL, "FAsymptoteValueF" REAL, "SExtremumSlipF" REAL, "SExtremumValueF" REAL, "SAsymptoteSlipF" REAL, "SAsymptoteValueF" REAL, "FExtremumSlipR" REAL, "FExtremumValueR" REAL, "FAsymptoteSlipR" REAL, "FAsymptoteValueR" REAL, "SExtremumSlipR" REAL, "SExtremumValueR" REAL, "SAsymptoteSlipR" REAL, "SAsymptoteValueR" REAL, "DriftBreakTouque" REAL, "DriftHoldTime" REAL, "DriftSteerAngle" REAL, "DriftMaxAngularVelocity" REAL, "NitroCapacity" REAL, "NitroAddSpeed" REAL, "UITopSpeed" REAL, "UIAccelerator" REAL, "UIHandling" REAL, "UINitro" REAL, "UIPower" REAL, "TotalScore" REAL, "FramePrefab" TEXT, "CarUpgradeValue" INTEGER, "CarUpgradeCostType" INTEGER, "CarUpgradeCostValue" INTEGER);
INSERT INTO RV3_CarUpgradeTable VALUES
(1, 1, 1, 2.25, 2.5, 2.75, 3.0, 3.25, 3.5, 3.75, 4.0, 4.25, 4.5, 4.75, 5.0, 5.25, 5.5, 5.75, 6.0, 6.25, 6.5, 6.75, 7.0, 7.25, 7.5, 7.75, 8.0, 8.25, 8.5, 8.75, 9.0, 9.25, 9.5, 9.75, 10.0, 10.25, 10.5, 10.75, 11.0, 11.25, 11.5, 11.75, 12.0, 12.25, 12.5, 12.75, 'FramePrefab1', 1, 0, 1),
(2, 2, 2, 3.75, 4.0, 4.25, 4.5, 4.75, 5.0, 5.25, 5.5, 5.75, 6.0, 6.25, 6.5, 6.75, 7.0, 7.25, 7.5, 7.75, 8.0, 8.25, 8.5, 8.75, 9.0, 9.25, 9.5, 9.75, 10.0, 10.25, 10.5, 10.75, 11.0, 11.25, 11.5, 11.75, 12.0, 12.25, 12.5, 12.75, 13.0, 13.25, 13.5, 13.75, 14.0, 14.25, 'FramePrefab2', 2, 1, 2);

CREATE TABLE RV3_DrawingTable ("ID" INTEGER, "FreeDrawingTime" INTEGER, "FreeDrawingDailyCount" INTEGER);
INSERT INTO RV3_DrawingTable VALUES
(1, 30, 5),
(2, 1440, 1);

CREATE TABLE RV3_GlobalWeightTable_TEXT ("ID" INTEGER, "Desc" TEXT, "Value" TEXT, "Description" TEXT);
INSERT INTO RV3_GlobalWeightTable_TEXT VALUES
(1, 'Desc1', 'Value1', 'Description1'),
(2, 'Desc2', 'Value2', 'Description2');

CREATE TABLE RV3_GroundMaterial ("ID" INTEGER, "Desc" TEXT, "FE_PrefabName" TEXT, "BE_PrefabName" TEXT, "GroundEffectType" INTEGER, "FullTorqueRate" REAL, "SteerAngle" REAL, "VelocityRate" REAL, "FF_ExtremumSlip" REAL, "FF_ExtremumValue" REAL, "FF_AsymptoteSlip" REAL, "FF_AsymptoteValue" REAL, "FF_stiffness" REAL, "FS_ExtremumSlip" REAL, "FS_ExtremumValue" REAL, "FS_AsymptoteSlip" REAL, "FS_AsymptoteValue" REAL, "FS_Stiffness" REAL, "BF_ExtremumSlip" REAL, "BF_ExtremumValue" REAL, "BF_AsymptoteSlip" REAL, "BF_AsymptoteValue" REAL, "BF_stiffness" REAL, "BS_ExtremumSlip" REAL, "BS_ExtremumValue" REAL, "BS_AsymptoteSlip" REAL, "BS_AsymptoteValue" REAL, "BS_Stiffness" REAL, "D_SteerAngle" REAL, "D_VelocityRate" REAL, "D_FF_ExtremumSlip" REAL, "D_FF_ExtremumValue" REAL, "D_FF_AsymptoteSlip" REAL, "D_FF_AsymptoteValue" REAL, "D_FF_stiffness" REAL, "D_FS_ExtremumSlip" REAL, "D_FS_ExtremumValue" REAL, "D_FS_AsymptoteSlip" REAL, "D_FS_AsymptoteValue" REAL, "D_FS_Stiffness" REAL, "D_BF_ExtremumSlip" REAL, "D_BF_ExtremumValue" REAL, "D_BF_AsymptoteSlip" REAL, "D_BF_AsymptoteValue" REAL, "D_BF_stiffness" REAL, "D_BS_ExtremumSlip" REAL, "D_BS_ExtremumValue" REAL, "D_BS_AsymptoteSlip" REAL, "D_BS_AsymptoteValue" REAL, "D_BS_Stiffness" REAL);
INSERT INTO RV3_GroundMaterial VALUES
(1, 'Desc1', 'FE_PrefabName1', 'BE_PrefabName1', 0, 2.75, 3.0, 3.25, 3.5, 3.75, 4.0, 4.25, 4.5, 4.75, 5.0, 5.25, 5.5, 5.75, 6.0, 6.25, 6.5, 6.75, 7.0, 7.25, 7.5, 7.75, 8.0, 8.25, 8.5, 8.75, 9.0, 9.25, 9.5, 9.75, 10.0, 10.25, 10.5, 10.75, 11.0, 11.25, 11.5, 11.75, 12.0, 12.25, 12.5, 12.75, 13.0, 13.25, 13.5, 13.75),
(2, 'Desc2', 'FE_PrefabName2', 'BE_PrefabName2', 1, 4.25, 4.5, 4.75, 5.0, 5.25, 5.5, 5.75, 6.0, 6.25, 6.5, 6.75, 7.0, 7.25, 7.5, 7.75, 8.0, 8.25, 8.5, 8.75, 9.0, 9.25, 9.5, 9.75, 10.0, 10.25, 10.5, 10.75, 11.0, 11.25, 11.5, 11.75, 12.0, 12.25, 12.5, 12.75, 13.0, 13.25, 13.5, 13.75, 14.0, 14.25, 14.5, 14.75, 15.0, 15.25);

CREATE TABLE RV3_ItemProbTable ("ID" INTEGER, "Desc" TEXT, "ItemProbType" INTEGER, "CurrentRankRate" REAL, "FireworkWeight" INTEGER, "WaterBombWeight" INTEGER, "StarWeight" INTEGER, "PowerRocketWeight" INTEGER, "ShockwaveWeight" INTEGER, "ElectropulseWeight" INTEGER, "IceBulletWeight" INTEGER, "MagneticBombWeight" INTEGER, "ButterWeight" INTEGER, "ShieldWeight" INTEGER, "SuperBoosterWeight" INTEGER, "NitroFuelWeight" INTEGER, "FogWeight" INTEGER, "MaxWeight" INTEGER);
INSERT INTO RV3_ItemProbTable VALUES
(1, 'Desc1', 1, 2.25, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 'Desc2', 2, 3.75, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);

CREATE TABLE RV3_ItemSET ("ID" INTEGER, "Coin" INTEGER, "ItemID1" INTEGER, "ItemCount1" INTEGER, "ItemID2" INTEGER, "ItemCount2" INTEGER, "ItemID3" INTEGER, "ItemCount3" INTEGER, "ItemID4" INTEGER, "ItemCount4" INTEGER, "ItemID5" INTEGER, "ItemCount5" INTEGER, "ItemID6" INTEGER, "ItemCount6" INTEGER, "ItemID7" INTEGER, "ItemCount7" INTEGER, "ItemID8" INTEGER, "ItemCount8" INTEGER, "String1" INTEGER, "String2" INTEGER, "String3" INTEGER);
INSERT INTO RV3_ItemSET VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);

CREATE TABLE RV3_ItemStatTable ("ID" INTEGER, "ItemLevel" INTEGER, "Desc" TEXT, "ItemType" TEXT, "ItemIcon" TEXT, "ItemStatType1" TEXT, "ItemStatValue1" REAL, "ItemStatType2" TEXT, "ItemStatValue2" REAL, "ItemStatType3" TEXT, "ItemStatValue3" REAL, "ItemStatType4" TEXT, "ItemStatValue4" REAL, "ItemStatType5" TEXT, "ItemStatValue5" REAL, "ItemStatType6" TEXT, "ItemStatValue6" REAL, "ItemStatType7" TEXT, "ItemStatValue7" REAL, "ItemStatType8" TEXT, "ItemStatValue8" REAL, "ItemStatType9" TEXT, "ItemStatValue9" REAL);
INSERT INTO RV3_ItemStatTable VALUES
(1, 1, 'Desc1', 'ItemType1', 'ItemIcon1', 'ItemStatType11', 3.0, 'ItemStatType21', 3.5, 'ItemStatType31', 4.0, 'ItemStatType41', 4.5, 'ItemStatType51', 5.0, 'ItemStatType61', 5.5, 'ItemStatType71', 6.0, 'ItemStatType81', 6.5, 'ItemStatType91', 7.0),
(2, 1, 'Desc2', 'ItemType2', 'ItemIcon2', 'ItemStatType12', 4.5, 'ItemStatType22', 5.0, 'ItemStatType32', 5.5, 'ItemStatType42', 6.0, 'ItemStatType52', 6.5, 'ItemStatType62', 7.0, 'ItemStatType72', 7.5, 'ItemStatType82', 8.0, 'ItemStatType92', 8.5);

CREATE TABLE RV3_ItemTable ("ID" INTEGER, "MaterialType" INTEGER, "MaterialName" INTEGER, "MaterialDesc" INTEGER, "MaterialIcon" TEXT, "MaterialGrade" INTEGER, "CarConnect" INTEGER, "GetCondition1" INTEGER, "GetCondition1Desc" INTEGER, "DetailCondition1" INTEGER, "GetCondition2" INTEGER, "GetCondition2Desc" INTEGER, "DetailCondition2" INTEGER, "GetCondition3" INTEGER, "GetCondition3Desc" INTEGER, "DetailCondition3" INTEGER, "GetCondition4" INTEGER, "GetCondition4Desc" INTEGER, "DetailCondition4" INTEGER, "SellPrice" INTEGER);
INSERT INTO RV3_ItemTable VALUES
(1001, 0, 1001, 1001, 'MaterialIcon1001', 1001, 1001, 0, 1001, 1001, 0, 1001, 1001, 0, 1001, 1001, 0, 1001, 1001, 1001),
(1002, 1, 1002, 1002, 'MaterialIcon1002', 1002, 1002, 1, 1002, 1002, 1, 1002, 1002, 1, 1002, 1002, 1, 1002, 1002, 1002),
(1003, 0, 1003, 1003, 'MaterialIcon1003', 1003, 1003, 0, 1003, 1003, 0, 1003, 1003, 0, 1003, 1003, 0, 1003, 1003, 1003),
(1004, 1, 1004, 1004, 'MaterialIcon1004', 1004, 1004, 1, 1004, 1004, 1, 1004, 1004, 1, 1004, 1004, 1, 1004, 1004, 1004);

CREATE TABLE RV3_LanguageTable ("ID" INTEGER, "Alpha2" INTEGER, "LanguageName" TEXT);
INSERT INTO RV3_LanguageTable VALUES
(1, 0, 'LanguageName1'),
(2, 1, 'LanguageName2');

CREATE TABLE RV3_ModeTable ("ID" INTEGER, "ERType" INTEGER);
INSERT INTO RV3_ModeTable VALUES
(1, 0),
(2, 1),
(3, 0);

CREATE TABLE RV3_MultiplayRankRewardTable ("ID" INTEGER);
INSERT INTO RV3_MultiplayRankRewardTable VALUES
(1),
(2),
(3);

CREATE TABLE RV3_NitroChargeSpeedTable ("ID" INTEGER);
INSERT INTO RV3_NitroChargeSpeedTable VALUES
(1),
(2),
(3);

CREATE TABLE RV3_NitroChargeTimeTable ("ID" INTEGER);
INSERT INTO RV3_NitroChargeTimeTable VALUES
(1),
(2),
(3);

CREATE TABLE RV3_ShopTable ("ID" INTEGER, "Desc" TEXT, "ShopName" INTEGER, "ShopIcon" TEXT, "ShopType" INTEGER, "ShopRefreshType" INTEGER, "ShopRefreshPrice" INTEGER, "ShopRefreshCount" INTEGER, "ShopRefreshTime1" INTEGER, "ShopRefreshTime2" INTEGER, "ShopRefreshTime3" INTEGER, "ShopRefreshTime4" INTEGER, "ShopSaleEvent" INTEGER);
INSERT INTO RV3_ShopTable VALUES
(1, 'Desc1', 1, 'ShopIcon1', 0, 0, 1, 1, 1, 1, 1, 1, 1),
(2, 'Desc2', 2, 'ShopIcon2', 1, 1, 2, 2, 2, 2, 2, 2, 2);

CREATE TABLE RV3_StringEnumTable ("ID" TEXT, "Desc" TEXT);
INSERT INTO RV3_StringEnumTable VALUES
('eRewardType_Coin', 'Coin'),
('eRewardType_Gem', 'Gem');

CREATE TABLE RV3_StringEnumTable_CN ("ID" TEXT, "Desc" TEXT);
INSERT INTO RV3_StringEnumTable_CN VALUES
('eRewardType_Coin', '金币'),
('eRewardType_Gem', 'Gem');

CREATE TABLE RV3_StringEnumTable_DE ("ID" TEXT, "Desc" TEXT);
INSERT INTO RV3_StringEnumTable_DE VALUES
('eRewardType_Coin', 'Münze'),
('eRewardType_Gem', 'Gem');

CREATE TABLE RV3_StringEnumTable_EN ("ID" TEXT, "Desc" TEXT);
INSERT INTO RV3_StringEnumTable_EN VALUES
('eRewardType_Coin', 'Coin'),
('eRewardType_Gem', 'Gem');

CREATE TABLE RV3_StringEnumTable_ES ("ID" TEXT, "Desc" TEXT);
INSERT INTO RV3_StringEnumTable_ES VALUES
('eRewardType_Coin', 'Moneda'),
('eRewardType_Gem', 'Gem');

CREATE TABLE RV3_StringEnumTable_FR ("ID" TEXT, "Desc" TEXT);
INSERT INTO RV3_StringEnumTable_FR VALUES
('eRewardType_Coin', 'Pièce'),
('eRewardType_Gem', 'Gem');

CREATE TABLE RV3_StringEnumTable_IT ("ID" TEXT, "Desc" TEXT);
INSERT INTO RV3_StringEnumTable_IT VALUES
('eRewardType_Coin', 'Moneta'),
('eRewardType_Gem', 'Gem');

CREATE TABLE RV3_StringEnumTable_JP ("ID" TEXT, "Desc" TEXT);
INSERT INTO RV3_StringEnumTable_JP VALUES
('eRewardType_Coin', 'コイン'),
('eRewardType_Gem', 'Gem');

CREATE TABLE RV3_StringEnumTable_KR ("ID" TEXT, "Desc" TEXT);
INSERT INTO RV3_StringEnumTable_KR VALUES
('eRewardType_Coin', '코인'),
('eRewardType_Gem', '젬');

CREATE TABLE RV3_StringEnumTable_PO ("ID" TEXT, "Desc" TEXT);
INSERT INTO RV3_StringEnumTable_PO VALUES
('eRewardType_Coin', 'Moeda'),
('eRewardType_Gem', 'Gem');

CREATE TABLE RV3_StringEnumTable_RU ("ID" TEXT, "Desc" TEXT);
INSERT INTO RV3_StringEnumTable_RU VALUES
('eRewardType_Coin', 'Монета'),
('eRewardType_Gem', 'Gem');

CREATE TABLE RV3_StringEnumTable_TR ("ID" TEXT, "Desc" TEXT);
INSERT INTO RV3_StringEnumTable_TR VALUES
('eRewardType_Coin', 'Jeton'),
('eRewardType_Gem', 'Gem');

CREATE TABLE RV3_StringEnumTable_TW ("ID" TEXT, "Desc" TEXT);
INSERT INTO RV3_StringEnumTable_TW VALUES
('eRewardType_Coin', '金幣'),
('eRewardType_Gem', 'Gem');

CREATE TABLE RV3_StringTable ("ID" INTEGER, "Desc" TEXT);
INSERT INTO RV3_StringTable VALUES
(1, 'Start'),
(2, 'Garage'),
(3, 'City Circuit');

CREATE TABLE RV3_StringTable_CN ("ID" INTEGER, "Desc" TEXT);
INSERT INTO RV3_StringTable_CN VALUES
(1, '开始'),
(2, '车库');

CREATE TABLE RV3_StringTable_DE ("ID" INTEGER, "Desc" TEXT);
INSERT INTO RV3_StringTable_DE VALUES
(1, 'Start'),
(2, 'Garage');

CREATE TABLE RV3_StringTable_EN ("ID" INTEGER, "Desc" TEXT);
INSERT INTO RV3_StringTable_EN VALUES
(1, 'Start'),
(2, 'Garage'),
(3, 'City Circuit');

CREATE TABLE RV3_StringTable_ES ("ID" INTEGER, "Desc" TEXT);
INSERT INTO RV3_StringTable_ES VALUES
(1, 'Iniciar'),
(2, 'Garaje');

CREATE TABLE RV3_StringTable_FR ("ID" INTEGER, "Desc" TEXT);
INSERT INTO RV3_StringTable_FR VALUES
(1, 'Démarrer'),
(2, 'Garage');

CREATE TABLE RV3_StringTable_IT ("ID" INTEGER, "Desc" TEXT);
INSERT INTO RV3_StringTable_IT VALUES
(1, 'Avvia'),
(2, 'Garage');

CREATE TABLE RV3_StringTable_JP ("ID" INTEGER, "Desc" TEXT);
INSERT INTO RV3_StringTable_JP VALUES
(1, 'スタート'),
(2, 'ガレージ');

CREATE TABLE RV3_StringTable_KR ("ID" INTEGER, "Desc" TEXT);
INSERT INTO RV3_StringTable_KR VALUES
(1, '시작'),
(2, '차고'),
(3, '도시 서킷');

CREATE TABLE RV3_StringTable_PT ("ID" INTEGER, "Desc" TEXT);
INSERT INTO RV3_StringTable_PT VALUES
(1, 'Iniciar'),
(2, 'Garagem');

CREATE TABLE RV3_StringTable_RU ("ID" INTEGER, "Desc" TEXT);
INSERT INTO RV3_StringTable_RU VALUES
(1, 'Старт'),
(2, 'Гараж');

CREATE TABLE RV3_StringTable_TR ("ID" INTEGER, "Desc" TEXT);
INSERT INTO RV3_StringTable_TR VALUES
(1, 'Başlat'),
(2, 'Garaj');

CREATE TABLE RV3_StringTable_TW ("ID" INTEGER, "Desc" TEXT);
INSERT INTO RV3_StringTable_TW VALUES
(1, '開始'),
(2, '車庫');

CREATE TABLE RV3_TipTable ("ID" INTEGER, "Desc" TEXT, "TipDisplayType" INTEGER, "TipStringID" INTEGER, "TipDisplayRate" INTEGER);
INSERT INTO RV3_TipTable VALUES
(1, 'Desc1', 0, 1, 1),
(2, 'Desc2', 1, 2, 2);

CREATE TABLE RV3_TrackTable ("ID" INTEGER, "Desc" TEXT, "MapName" INTEGER, "TrackLength" INTEGER, "Direction" INTEGER, "TrackType" INTEGER, "Scene" TEXT, "TrackImage" TEXT, "MinimapSetting" TEXT, "MinimapImageWidth" REAL, "MinimapImageHeight" REAL, "RealMapStartX" REAL, "RealMapStartZ" REAL, "RealMapEndX" REAL, "RealMapEndZ" REAL);
INSERT INTO RV3_TrackTable VALUES
(1, 'Desc1', 0, 0, 0, 0, 'Scene1', 'TrackImage1', 'MinimapSetting1', 3.75, 4.0, 4.25, 4.5, 4.75, 5.0),
(2, 'Desc2', 1, 1, 1, 1, 'Scene2', 'TrackImage2', 'MinimapSetting2', 5.25, 5.5, 5.75, 6.0, 6.25, 6.5);

CREATE TABLE RV3_TutorialScenarioTable ("ScenarioID" INTEGER, "TalkID" INTEGER, "TalkPosition" INTEGER, "CharName" INTEGER, "NickName" INTEGER, "Talk" TEXT);
INSERT INTO RV3_TutorialScenarioTable VALUES
(1, 1, 0, 1, 1, 'Welcome to the garage.'),
(1, 2, 1, 1, 1, 'Tap a part to fit it.');

CREATE TABLE RV3_TutorialScenarioTable_EN ("ScenarioID" INTEGER, "TalkID" INTEGER, "TalkPosition" INTEGER, "CharName" INTEGER, "NickName" INTEGER, "Talk" TEXT);
INSERT INTO RV3_TutorialScenarioTable_EN VALUES
(1, 1, 0, 1, 1, 'Welcome to the garage.'),
(1, 2, 1, 1, 1, 'Tap a part to fit it.');

CREATE TABLE RV3_TutorialScenarioTable_KR ("ScenarioID" INTEGER, "TalkID" INTEGER, "TalkPosition" INTEGER, "CharName" INTEGER, "NickName" INTEGER, "Talk" TEXT);
INSERT INTO RV3_TutorialScenarioTable_KR VALUES
(1, 1, 0, 1, 1, '차고에 오신 것을 환영합니다.'),
(1, 2, 1, 1, 1, '부품을 눌러 장착하세요.');

CREATE TABLE RV3_UserLevelUpTable ("ID" INTEGER, "Desc" TEXT, "Level" INTEGER, "NextEXP" INTEGER, "TotalEXP" INTEGER, "RewardType" INTEGER, "RewardValue" INTEGER, "OpenChapter" INTEGER, "OpenSystem" INTEGER, "OpenQuest" INTEGER, "AddBattery" INTEGER, "ClearOpenQuest" INTEGER);
INSERT INTO RV3_UserLevelUpTable VALUES
(1, 'Desc1', 1, 1, 1, 0, 1, 1, 0, 1, 1, 1),
(2, 'Desc2', 2, 2, 2, 1, 2, 2, 1, 2, 2, 2);

CREATE TABLE RV3_WGPRewardTable ("ID" INTEGER, "RankType" INTEGER, "RaceDayType" INTEGER);
INSERT INTO RV3_WGPRewardTable VALUES
(1, 2, 0),
(2, 1, 0),
(3, 2, 1);

CREATE TABLE RV3_WGPTable ("ID" INTEGER, "TrackStringID" INTEGER);
INSERT INTO RV3_WGPTable VALUES
(1, 3),
(2, 3);

INSERT INTO RV3_CarJointTable VALUES
(3, 1, 101, 1, 201, 2, 301, 1, 1, 1, 1);
INSERT INTO RV3_CarDecalGroupTable VALUES
(3, 'Prefab3', 10, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10);
INSERT INTO RV3_StringTable VALUES
(10774, 'D Class Grand Prix'),
(10887, 'C Class Grand Prix'),
(10890, 'B Class Grand Prix');
INSERT INTO RV3_StringTable_EN VALUES
(10774, 'D Class Grand Prix'),
(10887, 'C Class Grand Prix'),
(10890, 'B Class Grand Prix');
INSERT INTO RV3_WGPRewardTable VALUES
(4, 0, 0),
(5, 2, 0);
INSERT INTO RV3_StringTable VALUES
(1001, 'Rewards'),
(1002, 'Race End Leaderboard Rewards'),
(1003, 'Done'),
(1004, 'Daily Position Rewards'),
(1005, 'No.');
INSERT INTO RV3_StringTable_EN VALUES
(1001, 'Rewards'),
(1002, 'Race End Leaderboard Rewards'),
(1003, 'Done'),
(1004, 'Daily Position Rewards'),
(1005, 'No.');
INSERT INTO RV3_StringTable_KR VALUES
(1001, '보상'),
(1002, '레이스 종료 순위 보상'),
(1003, '완료'),
(1004, '일일 순위 보상'),
(1005, '번호');
