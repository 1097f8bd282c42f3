/*
 * Reads and writes an INI file through the kernel32 profile functions, using the path the
 * constructor stores in ru. Single values and writes go through the Unicode entry points. Whole
 * sections are fetched as raw bytes and decoded as Shift-JIS by ParseSection. Deleting one key
 * reads its section, removes the section, then writes back every other entry through WriteValue.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace IniStorage
{
    class IniFileStore : IniFileBase
    {
	    #region --- Win32APIのへのアクセス --------------------------------------

	    [DllImport( "KERNEL32.DLL", CharSet = CharSet.Unicode )]	//kernel32
		public static extern
			bool WritePrivateProfileString( [MarshalAs( UnmanagedType.LPWStr )] string lpAppName
			                               , [MarshalAs( UnmanagedType.LPWStr )] string lpKeyName
			                               , [MarshalAs( UnmanagedType.LPWStr )] string lpString
			                               , [MarshalAs( UnmanagedType.LPWStr )] string lpFileName );

	    [DllImport( "KERNEL32.DLL", CharSet = CharSet.Unicode )] //kernel32
		public static extern
			uint GetPrivateProfileString( [MarshalAs( UnmanagedType.LPWStr )] string lpAppName
			                             , [MarshalAs( UnmanagedType.LPWStr )] string lpKeyName
			                             , [MarshalAs( UnmanagedType.LPWStr )] string lpDefault
			                             , [MarshalAs( UnmanagedType.LPWStr )] StringBuilder lpReturnedString
			                             , uint nSize
			                             , [MarshalAs( UnmanagedType.LPWStr )] string lpFileName );

	    [DllImport( "KERNEL32.DLL", CharSet = CharSet.Unicode )]
		public static extern
			bool WritePrivateProfileSection( [MarshalAs( UnmanagedType.LPWStr )] string lpAppName
			                                , [MarshalAs( UnmanagedType.LPWStr )] string lpString
			                                , [MarshalAs( UnmanagedType.LPWStr )] string lpFileName );
	    [DllImport( "KERNEL32.DLL" )]
		public static extern
			uint GetPrivateProfileSection( [MarshalAs( UnmanagedType.LPStr )] string lpAppName
			                              , byte[] lpReturnedString
			                              , uint nSize
			                              , [MarshalAs( UnmanagedType.LPStr )] string lpFileName );
        #endregion

        public IniFileStore( string fileName )
        {
            ru = fileName;
        }

        #region 
		/// <summary>
		/// 読み込んだBufferをセクション内のデータに変換
		/// </summary>
		/// <param name="buffer">読み込んだバッファ</param>
		/// <param name="iniName">セクション名</param>
		/// <returns>セクション内のデータ</returns>
		private IniEntryList ParseSection( byte[] buffer, string iniName )
		{
			IniEntryList aryRet = new IniEntryList();
			int start = 0;
			// The Win32 call fills the buffer with NUL-separated "key=value" strings, and this
			// walks them up to the 4096-byte buffer size. Empty runs between consecutive NULs,
			// including the zero-filled tail, are skipped. For "a=1\0b=x=y\0\0" the result is (a,
			// "1") and (b, "x=y"), because only the first '=' splits key from value.
			while( start < 4096 ) {
				int end = start;
				for( ; buffer[ end ] != 0x00; end++ )
					if( end == 4096 ) break;
				if( start != end ) {
					string buff = System.Text.Encoding.GetEncoding( "sjis" ).GetString( buffer, start, end - start );
					aryRet.tz( new IniEntry( iniName, buff.Substring( 0, buff.IndexOf( '=' ) ), buff.Substring( buff.IndexOf( '=' ) + 1 ) ) );
				}
				start = end + 1;
			}
			return aryRet;
		}
        
        protected override string ReadValue( string key, string defaultValue, string sectionName )
        {
            StringBuilder sb = new StringBuilder( 4096 );

            // The value, or defaultValue when the key is absent, is copied into sb, truncated to
            // fit the 4096-character buffer.
            GetPrivateProfileString( sectionName, key, defaultValue, sb, 4096, ru );
            return sb.ToString(); 
        }

        protected override IniEntryList ReadSection( string iniName )
        {
			// This import has no CharSet, so it uses the ANSI form and returns bytes rather than a
			// string, which ParseSection then decodes.
			byte[] buffer = new byte[4096];
			GetPrivateProfileSection( iniName, buffer, 4096, ru );
			return ParseSection( buffer, iniName );
		}

        protected override void DeleteKey( string key, string sectionName )
        {
			// Passing a null section string to WritePrivateProfileSection deletes the whole
			// section.
			if( key == null ) {
				WritePrivateProfileSection( sectionName, null, ru );
				return;
			}

            // The entries are read before the section is removed. Each entry whose tx differs from
            // key, ignoring case, is then written back, so only the matching key disappears.
            IniEntryList ary = this.rn( sectionName );
            WritePrivateProfileSection( sectionName, null, ru );

            foreach( IniEntry inidata in ary )
                if( !inidata.tx.ToLower().Equals( key.ToLower() ) )
                    WriteValue( inidata.tx, inidata.ty, sectionName );
		}

        protected override void WriteValue( string key, string value, string sectionName )
        {
            WritePrivateProfileString( sectionName, key, value, ru );
        }
        #endregion
    }
}
