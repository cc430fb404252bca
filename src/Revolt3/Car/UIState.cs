/*
 * Holds six display figures for a car: top speed, accelerator, handling, nitro, power and total
 * score. Constructors read these figures from an operation, control or tire table row. The +
 * operator adds two states field by field, and the * operator scales a state by an upgrade row's
 * matching factors. Both operators build a new instance and do not modify their operands.
 * Reinforce extends the figures with coin, material and experience fields and copies the figures
 * from a built stage object.
 */
using UnityEngine;

namespace Revolt3.Car
{
    public class UIState
    {
    #region Constructor & Reset
        /// <summary>
        /// Reinforce's constructors run this first as their base constructor, so its figures start
        /// at 0 before SetData.
        /// </summary>
        public UIState()
        {
            this.Reset();
        }
        
        public UIState(MyData.Data.RV3_CarOperationTable _Data)
        {
            // A missing row logs an error and leaves all six figures at 0 instead of throwing.
            if( _Data == null)
            {
                Reset(); 
				Debug.LogError("!!! UIState : RV3_CarOperationTable == null");
                return;
            }
            this.UITopSpeed   = _Data.UITopSpeed;
            this.UIAccelerator= _Data.UIAccelerator;
            this.UIHandling   = _Data.UIHandling;
            this.UINitro      = _Data.UINitro;
            this.UIPower      = _Data.UIPower;
            this.TotalScore   = _Data.TotalScore;
        }

        public UIState(MyData.Data.RV3_CarControlTable _Data)
        {
            if( _Data == null)
            {
                Reset(); 
				Debug.LogError("!!! UIState : RV3_CarControlTable == null");
                return;
            }

            this.UITopSpeed   = _Data.UITopSpeed;
            this.UIAccelerator= _Data.UIAccelerator;
            this.UIHandling   = _Data.UIHandling;
            this.UINitro      = _Data.UINitro;
            this.UIPower      = _Data.UIPower;
            this.TotalScore   = _Data.TotalScore;
        }
        
        public UIState(MyData.Data.RV3_CarTireTable _Data)
        {
            if( _Data == null)
            {
                Reset(); 
				Debug.LogError("!!! UIState : RV3_CarTireTable == null");
                return;
            }

            this.UITopSpeed   = _Data.UITopSpeed;
            this.UIAccelerator= _Data.UIAccelerator;
            this.UIHandling   = _Data.UIHandling;
            this.UINitro      = _Data.UINitro;
            this.UIPower      = _Data.UIPower;
            this.TotalScore   = _Data.TotalScore;
        }
        
        public void Reset()
        {
            this.UITopSpeed = 0f;
            this.UIAccelerator = 0f;
            this.UIHandling = 0f;
            this.UINitro = 0f;
            this.UIPower = 0f;
            this.TotalScore = 0f;
            
        }
    #endregion

		public float UITopSpeed;
        public float UIAccelerator;
        public float UIHandling;
        public float UINitro;
        public float UIPower;
        public float TotalScore;

		/// <summary>
		/// Sums into a fresh state; top speeds of 50 and 30 give 80.
		/// </summary>
		public static UIState operator+ (UIState op1, UIState op2)
		{
			UIState returnState = new UIState();
            // A null right operand yields a copy of the left one, so a running total can absorb an
            // absent piece.
            if( op2 != null)
			{                
                returnState.UITopSpeed      = op1.UITopSpeed    + op2.UITopSpeed;
                returnState.UIAccelerator   = op1.UIAccelerator + op2.UIAccelerator;    
                returnState.UIHandling      = op1.UIHandling    + op2.UIHandling;
                returnState.UINitro         = op1.UINitro       + op2.UINitro;       
                returnState.UIPower         = op1.UIPower       + op2.UIPower;       
                returnState.TotalScore      = op1.TotalScore    + op2.TotalScore;           
				return returnState;

			}
			returnState.UITopSpeed      = op1.UITopSpeed   ;
            returnState.UIAccelerator   = op1.UIAccelerator;   
            returnState.UIHandling      = op1.UIHandling   ;
            returnState.UINitro         = op1.UINitro      ;     
            returnState.UIPower         = op1.UIPower      ;      
            returnState.TotalScore      = op1.TotalScore   ;         
			return returnState;
		}
 
        /// <summary>
        /// Scales a state by an upgrade row and returns a new state, so the caller's state keeps
        /// its values.
        /// </summary>
        public static UIState operator* (UIState state, MyData.Data.RV3_CarUpgradeTable upgrade)
		{
			UIState returnState = new UIState();
            // With no upgrade row the result is an unscaled copy of state.
            if(upgrade == null)
            {
                returnState.UITopSpeed      = state.UITopSpeed;
                returnState.UIAccelerator   = state.UIAccelerator;    
                returnState.UIHandling      = state.UIHandling;
                returnState.UINitro         = state.UINitro;       
                returnState.UIPower         = state.UIPower;
                returnState.TotalScore      = state.TotalScore;
            }
            else
            {
                // Each figure has its own factor: UITopSpeed 100 with a factor of 1.2 gives 120.
                returnState.UITopSpeed      = state.UITopSpeed    * upgrade.UITopSpeed;
                returnState.UIAccelerator   = state.UIAccelerator * upgrade.UIAccelerator;    
                returnState.UIHandling      = state.UIHandling    * upgrade.UIHandling;
                returnState.UINitro         = state.UINitro       * upgrade.UINitro;       
                returnState.UIPower         = state.UIPower       * upgrade.UIPower;
                returnState.TotalScore      = state.TotalScore    * upgrade.TotalScore;
            }
			
			return returnState;
		}
    }

    /// <summary>
    /// Adds reinforcement costs and experience to the display figures. The step-based constructors
    /// copy only the six figures, so CoinCost, the material arrays and GetExp keep their default
    /// values.
    /// </summary>
    public class Reinforce : UIState
	{
		public int CoinCost;
		/// <summary>
		/// Both arrays are sized by Constants.Table.MaxReinforceMaterial, and SetData() writes
		/// indexes 0 to 2, so that size must be at least 3.
		/// </summary>
		public int[] MaterialType = new int[Constants.Table.MaxReinforceMaterial];
		public int[] MaterialCost = new int[Constants.Table.MaxReinforceMaterial];
        public int GetExp;
        
		public Reinforce()
		{
            SetData();
		}
		public Reinforce(CarOperationStep _Data)
		{
            SetData(_Data);
		}
		
        public Reinforce(CarControlStep _Data)
		{
            SetData(_Data);
        }
        
        public Reinforce(CarTireStep _Data)
		{
            SetData(_Data);
        }
        
        /// <summary>
        /// Clears material slots 0 to 2, experience and the six figures; CoinCost is left
        /// unchanged.
        /// </summary>
        public void SetData()
        {
            this.MaterialType[0]	 = 0;
            this.MaterialCost[0]	 = 0;

            this.MaterialType[1]	 = 0;
            this.MaterialCost[1]	 = 0;

            this.MaterialType[2]	 = 0;
            this.MaterialCost[2]	 = 0;
            GetExp = 0;
			
			this.UITopSpeed = 0;	   
			this.UIAccelerator = 0;
			this.UIHandling = 0;
			this.UINitro = 0;       
			this.UIPower = 0;
			this.TotalScore = 0;         
        }
        
        /// <summary>
        /// Copies the totals the step object summed in its Join calls; if the step's Init failed,
        /// all six values arrive as 0.
        /// </summary>
        public void SetData(CarOperationStep _Data)
        {
			
			this.UITopSpeed   = _Data.UITopSpeed;	
			this.UIAccelerator= _Data.UIAccelerator;
			this.UIHandling   = _Data.UIHandling;
			this.UINitro      = _Data.UINitro;   
			this.UIPower      = _Data.UIPower;   
			this.TotalScore   = _Data.TotalScore;  
        }
        
        public void SetData(CarControlStep _Data)
        {
			this.UITopSpeed = _Data.UITopSpeed;	
			this.UIAccelerator = _Data.UIAccelerator;
			this.UIHandling = _Data.UIHandling;
			this.UINitro = _Data.UINitro;   
			this.UIPower = _Data.UIPower;   
			this.TotalScore = _Data.TotalScore;  
        }
        
        public void SetData(CarTireStep _Data)
        {
			this.UITopSpeed = _Data.UITopSpeed;	
			this.UIAccelerator = _Data.UIAccelerator;
			this.UIHandling = _Data.UIHandling;
			this.UINitro = _Data.UINitro;   
			this.UIPower = _Data.UIPower;   
			this.TotalScore = _Data.TotalScore;  
        }
	}
}
