/*
 * Serializable record of one car's upgrade state: a level per category, four-flag step arrays for
 * operation, control and tire, decal data, and three paint entries that the constructor presets to
 * -1.
 */
using UnityEngine;
using System;

namespace Revolt3.Car
{
    [Serializable]
    public class CarParts
    {
        [HideInInspector]
        public int index;
        public int                  jointid;

		public int					operationLevel;
		public int					controlLevel;
		public int					tireLevel;
		public int					upgradeLevel;  //강화테이블 index
		
		public int					decalSlot;
		public int					useQty;
		//. Step
		public int[]				operationStep	= new int[ 4 ];
		public int[]				controlStep		= new int[ 4 ];
		public int[]				tireStep		= new int[ 4 ];	
		public int[][] 				paintInfo		= new int[3][];
        public int[]                decalBuyInfo    = new int[3] ;

		public CarParts()
		{
            for( int i = 0; i < paintInfo.Length; ++i)
            {
                paintInfo[i] = new int[]{-1, -1, -1, -1};
            }
		}
	}
}
