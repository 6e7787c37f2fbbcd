/*
 * Shows a helpme popup whose progress bar drains from 100 toward 0 over five seconds, and closes
 * the panel when the bar runs low or when its button is clicked.
 */
using FairyGUI;
using Talvenor.Prompt;
using UnityEngine;

	public class GameOverPanel : BasePanelManager
	{
		UI_helpme m_help;
		protected float m_time = 0;

		#region 重写
		protected override PackageDat package
		{
			get {
				return new PackageDat("fairyGui/Prompt","Prompt","helpme");
			}
		}

		protected override void ViewInit ()
		{
			m_help = m_mainView.ui as UI_helpme;
			m_help.m_helpme_1.m_helpme_03.onClick.Add(OnCloseClick);
			// Runs every 0.03 s until CancelInvoke stops it.
			InvokeRepeating ("UpdataPregress", 0, 0.03f);
		}
		#endregion
		void OnCloseClick(EventContext context)
		{
			AudioManager.Instance.Play(137);
			CancelInvoke();
			OnClosePanel(0f);
		}

		void UpdataPregress()
		{
			m_time = m_time + Time.deltaTime;
			// value = 100 - elapsed * 20; for example, 2.5 s reads 50, and the bar reaches 2 at
			// 4.9 s, which triggers the close below.
			m_help.m_helpme_1.m_helpme_08.value = 100 - m_time * 100 / 5;
			if(m_help.m_helpme_1.m_helpme_08.value <= 2)
			{
				CancelInvoke ();
				OnClosePanel (0f);
			}
		}
	}
