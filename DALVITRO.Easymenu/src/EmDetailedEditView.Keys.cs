/*
 * Filters key presses in the detail view's numeric spin boxes, and lets Control-modified access
 * keys click buttons on the selected tab page. Spin-box keys that pass the filter go to the
 * state-change handler of the selected tab. For dialog keys, ProcessDialogKey strips the modifier
 * bits and builds an access-key string such as "&S". IsMyAccessKey then searches the selected tab
 * page's control tree depth-first for that string, and the matching control is focused and
 * clicked.
 */
using System;
using System.Windows.Forms;

namespace DALVITRO.Easymenu
{
	public partial class EmDetailedEditView : System.Windows.Forms.UserControl
	{
        #region [public]                
        // event for parent forms
        public event SelectionChangedEventHandler SelectionChanged
        {
            add
            {
                selectionChangedHandler += value;
            }
            remove
            {
                selectionChangedHandler -= value;
            }
        }
		#endregion	
		#region [Private Methods ]
        /// <summary>
        /// Accepts top-row and numeric-keypad digits, Ctrl with V, Z or X, Backspace, Delete and
        /// the keypad decimal key. Every other key, including letters, arrows and Ctrl with other
        /// letters, returns false.
        /// </summary>
        private bool CheckIfAllowedInSpin(System.Windows.Forms.KeyEventArgs e)
        {
            if ( (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9 ) ||
                 (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) )
            {
               return true;
            }
            else if (e.Control == true )    // 6700 copy&paste
            {
                if ( (e.KeyCode == Keys.V)|| (e.KeyCode == Keys.Z) || (e.KeyCode==Keys.X) )
                {
                    return true;
                }
            }

            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete || e.KeyCode == Keys.Decimal)
            {
                return true;
            }
            
            return false;
        }

		private void spnControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( CheckIfAllowedInSpin(e) == true )
			{
				// Tab indexes 1 to 5 map to P2 through P6. Tab 0 and any higher index have no
				// handler, so accepted keys there are ignored.
				switch ( tabDetailedEdit.SelectedIndex )
				{
					case 1:
						P2StateChanged( sender, e );
						break;
					case 2:
						P3StateChanged( sender, e );
						break;
					case 3:
						P4StateChanged( sender, e );
						break;
					case 4:
						P5StateChanged( sender, e );
						break;
					case 5:
						P6StateChanged( sender, e );
						break;					
					default:
						break;
				}
			}
		}

		private void ValidateOnSpinLeave(object sender, System.EventArgs e)
		{
			// The typed text becomes Value, kept within Minimum and Maximum: on Mono reading
			// Value does not always parse it.
			NumericUpDown spin = (NumericUpDown)sender;
			decimal val;
			if (decimal.TryParse(spin.Text, out val))
				spin.Value = Math.Max(spin.Minimum, Math.Min(spin.Maximum, val));
		}

		/// <summary>
		/// 指定したコントロールにアクセスキーが割り当てられているか。
		/// </summary>
		/// <param name="me">種々のコントロール</param>
		/// <param name="strKey">割り当てたいアクセスキー</param>
		/// <returns>アクセスキーが割り当てられているコントロール。無ければ、null。</returns>
		private Control IsMyAccessKey( Control me, string strKey )
		{
			Control ret = null;
			// 配下コントロールがあるなら、配下から調べる。
			if( me.HasChildren == true )
			{
				Control.ControlCollection coll = me.Controls;
				// Children are searched before the control itself. When a container's own Text and
				// a nested button both contain the key, the nested control is returned.
				foreach( Control aCtl in coll )
				{
					ret = IsMyAccessKey( aCtl, strKey );
					if( ret != null )
					{
						// 見つかったら抜けて返す。
						break;
					}
				}
			}

			// 配下に無かったなら、自分が持っているか調べる。
			if( ( ret == null ) && ( -1 != me.Text.IndexOf( strKey ) ) )
			{
				ret = me;
			}

			// 持っているコントロールを返す。無ければ、nullを返す。
			return ret;
		}
		#endregion	
		#region	[Public Methods]
		/// <summary>
		/// ボタンのアクセスラベルに設定したキーがダイアログボックスの操作ボタンとして押下された時は、そのボタンを実行させる。
		/// </summary>
		/// <param name="keyData">押下された値</param>
		/// <returns>戻り値 true
		///               ダイアログボックスの操作ボタンではないなら、false。</returns>
		protected override bool ProcessDialogKey( Keys keyData )
		{
			// Control と Shift の次に入力されたアクセスキーを調べて、持っているボタンを実行させる。

			// Control と Shift と の次はアクセスキーを検索する。
			Keys aKey = keyData;
			// Keys.Control is a modifier bit above every plain key code, so any combination
			// carrying Control or Alt compares greater. Plain keys go straight to the base
			// handler.
			if( keyData >= Keys.Control )
			{
				// 余計な情報は削ぎ落す。（削ぎ落さないと、ToStringで "Control, K" と出力される。）

				aKey &= ~Keys.Control;
				// Shift is also stripped, so Ctrl+Shift+S and Ctrl+S search for the same access
				// key.
				aKey &= ~Keys.Shift;
				// RDD 上ではプレビュー場面の編集画面を表示させないので、Alt の操作では処理が止まらないようにする。
				if( aKey != Keys.Alt )
				{
					// 今選択されているタブページ
					TabPage aTabPage = tabDetailedEdit.SelectedTab;
					if( aTabPage != null )
					{
						// アクセスキーの文字列を生成。
						string			strKey = "&"+aKey.ToString();
						Control			aKeyCtl = IsMyAccessKey( aTabPage, strKey );

						// Disabled matches are passed through to the base handler instead of being
						// clicked.
						if( ( aKeyCtl is Button ) && ( aKeyCtl.Enabled == true ) )
						{
							aKeyCtl.Focus();
						
							// この処理はオーナードロウ処理などされていない。よって、Button用の処理で良い。
							Button	btn = (Button)aKeyCtl;
							btn.PerformClick();
							// Returning true marks the key as handled, so the base class does not
							// also process it.
							return true;
						}
					}
				}
			}
			return base.ProcessDialogKey(keyData);
		}
		#endregion
	}
}
