using System;
using System.Text;

namespace MISAZO.Utility
{
	public class EnumUtility
	{
		public static string GetFlagString( Enum eEnum )
		{
            // Rejects other underlying types because the foreach and casts assume int values.
            if( eEnum.GetTypeCode() != TypeCode.Int32 ) {
                throw new Exception( "EnumFlagString-Int32型の列挙型しか扱えません:" + eEnum.GetTypeCode() );
            }

            // 対象列挙型の変数に値を変換。
            int		iChecked = (int)Enum.Parse( eEnum.GetType(),		eEnum.ToString()	);
            int		iFlag    = iChecked;

            bool	bFirst		= true;		// OR演算子挿入位置決定用
            StringBuilder	sbFlagString	= new StringBuilder();
            string	sPrefix		= eEnum.GetType().Name + ".";
            foreach( int i in Enum.GetValues(eEnum.GetType()) ) {
                // A member whose value is zero never passes this test, so a zero input yields an
                // empty string. A member of several bits is listed only when all of them are set.
                if( i != 0 && (iChecked & i) == i ) {
                    // Removes each named member's bits, so only unnamed bits remain for the hex
                    // suffix.
                    iFlag &= ~i;
                    if( bFirst ) {
                        bFirst = false;
                    } else {
                        sbFlagString.Append( "|" );
                    }
                    sbFlagString.Append( sPrefix );
                    sbFlagString.Append( Enum.GetName( eEnum.GetType(), i ) );
                }
            }

            if( iFlag != 0 ) {
                // The uint cast prints a set high bit as 0x80000000 rather than as a negative
                // number.
                sbFlagString.Append( "|0x" + ((uint)iFlag).ToString("X") );
            }

            return sbFlagString.ToString();
		}
	}
}
