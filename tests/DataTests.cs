/*
 * Exercises the table layer directly: DataManager lookups on TestDb's seeded rows, language
 * switching, and the step and Reinforce types that turn a level ID and part flags into step
 * numbers, costs and ratings. Build picks the operation, control or tire step for a line number
 * and wraps it in a Reinforce, so the step tests run the same checks on all three lines.
 */
using System;
using System.Linq;
using MyData.Data;
using Revolt3.Car;
using UnityEngine;
using Xunit;

public class DataTests
{
	public DataTests()
	{
		TestDb.Build();
	}

	static (BaseStep, Reinforce) Build( int _line, int _id, int[] _flags )
	{
		switch( _line )
		{
			case 100: CarOperationStep op = new CarOperationStep( _id, _flags, 101 ); return (op, new Reinforce( op ));
			case 200: CarControlStep co = new CarControlStep( _id, _flags, 201 ); return (co, new Reinforce( co ));
			default: CarTireStep ti = new CarTireStep( _id, _flags, 301 ); return (ti, new Reinforce( ti ));
		}
	}

	[Fact]
	public void EveryRowClassLoadsItsRows()
	{
		// GetTables is generic, so it is bound at run time to each row type found by reflection;
		// the count of 68 fails as soon as a row class is added or removed.
		Type[] rowTypes = typeof(AData).Assembly.GetTypes().Where( t => t.IsSubclassOf( typeof(AData) ) && false == t.IsAbstract ).ToArray();
		Assert.Equal( 68, rowTypes.Length );
		foreach( Type type in rowTypes )
		{
			AData[] rows = (AData[])typeof(DataManager).GetMethod( "GetTables", Type.EmptyTypes ).MakeGenericMethod( type ).Invoke( null, null );
			Assert.NotEmpty( rows );
			Assert.All( rows, row => Assert.IsType( row.GetKey1Type(), row.Key1 ) );
		}
		Assert.Equal( 0.8f, DataManager.GetRV3_CampaignModeTable( 1 ).TrackDifficulty );
		Assert.Equal( eCarRankType.B, DataManager.GetRV3_WGPRewardTables()[0].RankType );
		Assert.Equal( eTicketType.Ticket, DataManager.GetRV3_ModeTable( 2 ).ERType );
	}

	[Fact]
	public void DoubleKeyTablesAreKeyedAsTheirKeyTypes()
	{
		Assert.Equal( 1002, DataManager.GetRV3_CarOperationStepTable( 101, ePartsPostion.Parts2 ).MaterialType );
		// The same second key given as a plain int finds no row: it has to be passed as
		// ePartsPostion.
		Assert.Null( DataManager.GetTable<RV3_CarOperationStepTable>( 101, 2 ) );
		Assert.NotNull( DataManager.GetTable<RV3_CarPackageTable>( 1, 1 ) );
		Assert.Equal( new[] { ePartsPostion.Base, ePartsPostion.Parts1, ePartsPostion.Parts2, ePartsPostion.Parts3, ePartsPostion.JumpParts },
			DataManager.GetRV3_CarTireStepTable_ID( 301 ).Select( row => row.PartsPosition ) );
		Assert.Null( DataManager.GetRV3_StringTable( 999 ) );
		Assert.Empty( DataManager.GetRV3_CarControlStepTable_ID( 999 ) );
	}

	[Theory]
	[InlineData( SystemLanguage.Korean, "시작", "코인", "차고에 오신 것을 환영합니다." )]
	[InlineData( SystemLanguage.Portuguese, "Iniciar", "Moeda", "Welcome to the garage." )]
	[InlineData( SystemLanguage.ChineseTraditional, "開始", "金幣", "Welcome to the garage." )]
	[InlineData( SystemLanguage.Thai, "Start", "Coin", "Welcome to the garage." )]
	public void LanguageSwitchReadsTheOtherLanguage( SystemLanguage _language, string _string, string _enum, string _talk )
	{
		// Each case first sets English and checks it, so the switch under test starts from a known
		// language.
		DataManager.SetMyLanguage( SystemLanguage.English );
		Assert.Equal( "Garage", DataManager.GetRV3_StringTable( 2 ).Desc );
		Assert.Equal( "Coin", DataManager.GetRV3_StringEnumTable( "eRewardType_Coin" ).Desc );

		// Fallback is per row: Portuguese and Chinese Traditional have the string and enum rows
		// but not the tutorial line, and Thai has none of them, so English text comes back there.
		DataManager.SetMyLanguage( _language );
		Assert.Equal( _string, DataManager.GetRV3_StringTable( 1 ).Desc );
		Assert.Equal( _enum, DataManager.GetRV3_StringEnumTable( "eRewardType_Coin" ).Desc );
		Assert.Equal( _talk, DataManager.GetTable<RV3_TutorialScenarioTable>( 1, 1 ).Talk );
	}

	[Theory]
	[InlineData( 100 )]
	[InlineData( 200 )]
	[InlineData( 300 )]
	public void StepSumsBaseAndFittedParts( int _line )
	{
		// Flags 0 and 2 are set, so the rating is the base 11 plus those parts' 0.5 and 1.5; the
		// operation flags are used for all three lines.
		CarParts parts = new CarParts { operationLevel = _line + 1 };
		parts.operationStep[0] = 1;
		parts.operationStep[2] = 1;
		(BaseStep step, Reinforce state) = Build( _line, parts.operationLevel, parts.operationStep );

		Assert.Equal( (1, 2, _line + 2, 3), (step.Step, step.NextStep, step.NextID, step.MaxStepCount) );
		Assert.Equal( 11f + 0.5f + 1.5f, state.UIPower );
		Assert.Equal( (500, 110, 4), (step.StepUpCost, step.GetCoinCost( ePartsPostion.Parts2 ), step.GetMaterialCost( ePartsPostion.Parts3 )) );
		Assert.Equal( 1001, step.GetMaterialType( ePartsPostion.Parts1 ).ID );
	}

	[Theory]
	[InlineData( 101, new[] { 1, 1, 1, 1 }, 103, 3, 3 )]
	[InlineData( 101, new[] { 1, 1, 1, 0 }, 102, 2, 3 )]
	[InlineData( 101, new[] { 1, 1, 0, 1 }, 102, 2, 3 )]
	[InlineData( 101, new[] { 0, 0, 0, 1 }, 102, 2, 3 )]
	[InlineData( 102, new[] { 1, 1, 0, 0 }, 103, 3, 2 )]
	public void JumpOnlyWithAllPartsAndTheLastFlag( int _id, int[] _flags, int _nextID, int _nextStep, int _maxStepCount )
	{
		(BaseStep step, Reinforce state) = Build( 100, _id, _flags );
		// From 101 the step jumps to 103 only when the first three flags and the last are all set,
		// and missing any of them gives the plain next ID 102; from 102 the next is 103 with
		// MaxStepCount 2.
		Assert.Equal( (_nextID, _nextStep, _maxStepCount), (step.NextID, step.NextStep, step.MaxStepCount) );
	}

	[Theory]
	[InlineData( 100 )]
	[InlineData( 200 )]
	[InlineData( 300 )]
	public void MissingStepIDLeavesDefaults( int _line )
	{
		(BaseStep step, Reinforce state) = Build( _line, 999, new int[4] );
		// An ID with no rows leaves every step field and rating at zero instead of failing.
		Assert.Equal( (0, 0, 0, 0), (step.Step, step.NextStep, step.NextID, step.MaxStepCount) );
		Assert.Equal( 0f, state.TotalScore );
	}

	[Fact]
	public void UIStateAddsAndScalesAllSixRatings()
	{
		RV3_CarOperationTable op = DataManager.GetRV3_CarOperationTable( 1 );
		RV3_CarControlTable co = DataManager.GetRV3_CarControlTable( 1 );
		RV3_CarTireTable ti = DataManager.GetRV3_CarTireTable( 2 );
		RV3_CarUpgradeTable up = DataManager.GetTable<RV3_CarUpgradeTable>( 1 );
		UIState sum = new UIState( op ) + new UIState( co ) + new UIState( ti );

		Assert.Equal( op.UIPower + co.UIPower + ti.UIPower, sum.UIPower );
		Assert.Equal( sum.UIPower * up.UIPower, (sum * up).UIPower );
		Assert.Equal( sum.TotalScore * up.TotalScore, (sum * up).TotalScore );
		// Scaling by a null upgrade row leaves the ratings unchanged.
		Assert.Equal( sum.UIPower, (sum * null).UIPower );
	}
}
