using System;
using System.Collections.Generic;
using System.Linq;
using ShellInterface;
using PlatformInterface;
using UxDto;
using System.Windows.Forms;
using System.IO;

namespace UI.Controls
{
	public partial class cMessageRow : UserControl
	{
		private IShellService m_shellService;
		private IPlatformService m_platformService;
		private uxDtoElement m_dtoElement;
		private List<string> m_soundlist;

		public cMessageRow(ShellInterface.IShellService shellService, PlatformInterface.IPlatformService platformService, uxDtoElement element, List<string> soundlist) 
		{
			m_shellService=shellService;
            m_platformService = platformService;
            // The designer code passes m_shellService and m_platformService into the cMessageData
            // and cMessageSelect constructors, so both fields must be set before
            // InitializeComponent runs.
            InitializeComponent();
			m_cmOutput.CheckBoxJournal.Text = _T("Write to Experts Tab");
			m_btnAdd.Text = _T("Add");
			m_btnRemove.Text = _T("Remove");
			nGrouper1.HeaderItem.Text = _T("Data");
			nGrouper2.HeaderItem.Text = _T("Output");

			m_dtoElement = element;
			m_soundlist = soundlist;
			
			// The Add and Remove buttons are created by the designer but never shown.
			m_btnAdd.Visible=false;
			m_btnRemove.Visible=false;
			
			// Without sound files, the sound option cannot be checked. With files, the first one
			// is preselected.
			if(soundlist.Count>0)
			{
				foreach(string item in soundlist)
				{
					// The list shows only the file name, without its extension, trimmed and
					// upper-cased. For example, "alert.wav" becomes "ALERT". The saved sound is
					// compared against these names.
					var name = Path.GetFileNameWithoutExtension(item).ToUpper().Trim();
					m_cmOutput.SoundFiles.Items.Add(name);
				}
				m_cmOutput.SoundFiles.SelectedIndex = 0;

			}
			else
			{
				m_cmOutput.SoundFiles.Visible=false;
				m_cmOutput.CheckBoxSound.Enabled=false;
			}
			m_cmOutput.Enabled = m_cmData.CheckBoxSendMessage.Checked;
			m_cmData.TextBoxData.Enabled = m_cmData.CheckBoxSendMessage.Checked;
			m_cmData.TextBoxMessage.Enabled = m_cmData.CheckBoxSendMessage.Checked;
			m_cmData.ButtonChoose.Enabled = m_cmData.CheckBoxSendMessage.Checked;
			m_cmData.CheckBoxLastError.Enabled = m_cmData.CheckBoxSendMessage.Checked;
			m_cmData.CheckBoxThisValue.Enabled = m_cmData.CheckBoxSendMessage.Checked;
			// This handler is attached before LoadData so that loaded values also update which
			// controls are enabled.
			m_cmData.CheckBoxSendMessage.CheckedChanged += new EventHandler(CheckBoxSendMessage_CheckedChanged);
			m_cmData.ButtonChoose.Click += new EventHandler(ButtonChoose_Click);
			

			LoadData();
			m_cmOutput.InitUI();
		}

        private string _T(string text)
        {
            return m_platformService._T(text);
        }

		public cMessageData MessageData
		{
			get{return m_cmData;}
		}

		private void ButtonChoose_Click(object sender, EventArgs e)
		{
			var dialog = new UI.Forms.form_Choose(m_shellService, m_platformService, m_platformService.GetAllChooseLists(m_shellService.SelectedSystemGuid), m_dtoElement.Name, MessageData.TextBoxData.Text);
			// Only OK changes the data text. Cancel keeps the current value.
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				MessageData.TextBoxData.Text = dialog.SelectedName;
			}
			dialog.Dispose();
		}

		private void CheckBoxSendMessage_CheckedChanged(object sender, EventArgs e)
		{
			m_cmOutput.Enabled = m_cmData.CheckBoxSendMessage.Checked;
			m_cmData.TextBoxData.Enabled = m_cmData.CheckBoxSendMessage.Checked;
			m_cmData.TextBoxMessage.Enabled = m_cmData.CheckBoxSendMessage.Checked;
			m_cmData.ButtonChoose.Enabled = m_cmData.CheckBoxSendMessage.Checked;
			m_cmData.CheckBoxLastError.Enabled = m_cmData.CheckBoxSendMessage.Checked;
			m_cmData.CheckBoxThisValue.Enabled = m_cmData.CheckBoxSendMessage.Checked;

			// Turning the message on with none of alert, journal, chart or e-mail checked turns
			// the journal on. Sound, screenshot and notification do not count toward this.
			if(m_cmData.CheckBoxSendMessage.Checked && !m_cmOutput.CheckBoxAlert.Checked &&
			   !m_cmOutput.CheckBoxJournal.Checked && !m_cmOutput.CheckBoxChart.Checked &&
			   !m_cmOutput.CheckBoxEmail.Checked)
			{
				m_cmOutput.CheckBoxJournal.Checked=true;
			}
		}

		private void LoadData()
		{
			// A null element or a null message list leaves every control at its default.
			if(m_dtoElement!=null && m_dtoElement.Messages!=null)
			{
				uxDtoMessage item = null;
                // CheckedChanged is already attached, so loading a different value here re-runs
                // the enable logic. Outputs are not loaded yet, so the journal may be forced on;
                // its own saved value is applied further down.
                item = m_dtoElement.Messages.FirstOrDefault(m => m.Type == "this.m_cmData.CheckBoxSendMessage");
				if(item != null){m_cmData.CheckBoxSendMessage.Checked = item.bEnabled;}

                item = m_dtoElement.Messages.FirstOrDefault(m => m.Type == "this.m_cmData.CheckBoxThisValue");
				if(item != null){m_cmData.CheckBoxThisValue.Checked = item.bEnabled;}

                item = m_dtoElement.Messages.FirstOrDefault(m => m.Type == "this.m_cmData.CheckBoxLastError");
				if(item != null){m_cmData.CheckBoxLastError.Checked = item.bEnabled;}

				item = m_dtoElement.Messages.FirstOrDefault(m => m.Type == "this.m_cmData.TextBoxData");
				if(item != null){m_cmData.TextBoxData.Text = item.MessageData;}

                item = m_dtoElement.Messages.FirstOrDefault(m => m.Type == "this.m_cmData.TextBoxMessage");
				if(item != null){m_cmData.TextBoxMessage.Text = item.MessageString;}

                item = m_dtoElement.Messages.FirstOrDefault(m => m.Type == "this.m_cmOutput.CheckBoxJournal");
				if(item != null){m_cmOutput.CheckBoxJournal.Checked = item.bEnabled;}

                item = m_dtoElement.Messages.FirstOrDefault(m => m.Type == "this.m_cmOutput.CheckBoxAlert");
				if(item != null){m_cmOutput.CheckBoxAlert.Checked = item.bEnabled;}

                item = m_dtoElement.Messages.FirstOrDefault(m => m.Type == "this.m_cmOutput.CheckBoxSound");
				if(item != null){m_cmOutput.CheckBoxSound.Checked = item.bEnabled;}

                item = m_dtoElement.Messages.FirstOrDefault(m => m.Type == "this.m_cmOutput.m_cbSoundFile");
				if(item != null){m_cmOutput.SoundFiles.Text = item.MessageData.Trim();}

                item = m_dtoElement.Messages.FirstOrDefault(m => m.Type == "this.m_cmOutput.CheckBoxEmail");
				if(item != null){m_cmOutput.CheckBoxEmail.Checked = item.bEnabled;}

				item = m_dtoElement.Messages.FirstOrDefault(m => m.Type == "this.m_cmOutput.SendCountEmail");
				if(item != null){m_cmOutput.SendCountEmail.Text = item.MessageData;}

                item = m_dtoElement.Messages.FirstOrDefault(m => m.Type == "this.m_cmOutput.CheckBoxScreenShot");
				if(item != null){m_cmOutput.CheckBoxScreenShot.Checked = item.bEnabled;}

                item = m_dtoElement.Messages.FirstOrDefault(m => m.Type == "this.m_cmOutput.CheckBoxChart");
				if(item != null){m_cmOutput.CheckBoxChart.Checked = item.bEnabled;}

				item = m_dtoElement.Messages.FirstOrDefault(m => m.Type == "this.m_cmOutput.RadioAdd");
				if(item != null){m_cmOutput.RadioAdd.Checked = item.bEnabled;}

				item = m_dtoElement.Messages.FirstOrDefault(m => m.Type == "this.m_cmOutput.RadioClear");
				if(item != null){m_cmOutput.RadioClear.Checked = item.bEnabled;}

                item = m_dtoElement.Messages.FirstOrDefault(m => m.Type == "this.m_cmOutput.CheckBoxNotify");
				if(item != null){m_cmOutput.CheckBoxNotify.Checked = item.bEnabled;}

				item = m_dtoElement.Messages.FirstOrDefault(m => m.Type == "this.m_cmOutput.SendCountNotification");
				if(item != null){m_cmOutput.SendCountNotification.Text = item.MessageData.Trim();}
			}
		}

		public void MessageAdd(uxDtoMessage message)
		{
			try
			{
                // Keeps one entry per Type. A replaced entry moves to the end of the list. If
                // duplicates exist, only the first one is removed.
                var itemToRemove = m_dtoElement.Messages.FirstOrDefault(m => m.Type == message.Type);
				if(itemToRemove==null){m_dtoElement.Messages.Add(message);}
				else
				{
					m_dtoElement.Messages.Remove(itemToRemove);
					m_dtoElement.Messages.Add(message);
				}
			}
			catch(Exception e){m_shellService.Log(e);}
		}

        public void MessageDelete(string type)
        {
            // The matches are copied with ToList first because removing from the list while
            // enumerating it would throw.
            var removeList = m_dtoElement.Messages.Where(m => m.Type == type).ToList();
            foreach (var item in removeList)
            {
                m_dtoElement.Messages.Remove(item);
            }
        }

		public void Save()
		{
			// MessageAdd and MessageDelete need a non-null list.
			if(m_dtoElement.Messages==null){m_dtoElement.Messages=new List<uxDtoMessage>();}

			// The Type strings are the keys LoadData looks up, so both places must use exactly the
			// same strings. Each Type has a fixed MessageId, and an output's sub-setting uses the
			// parent's id plus 10 or 20, for example 800 and 810.
			MessageAdd(new uxDtoMessage(){Type="this.m_cmData.CheckBoxSendMessage",bEnabled=m_cmData.CheckBoxSendMessage.Checked
				,ElementGuid=m_dtoElement.ElementGuid,MessageId=100});

			MessageAdd(new uxDtoMessage(){Type="this.m_cmData.CheckBoxThisValue",bEnabled=m_cmData.CheckBoxThisValue.Checked
				,ElementGuid=m_dtoElement.ElementGuid,MessageId=200});

			MessageAdd(new uxDtoMessage(){Type="this.m_cmData.CheckBoxLastError",bEnabled=m_cmData.CheckBoxLastError.Checked
				,ElementGuid=m_dtoElement.ElementGuid,MessageId=300});

			// Empty text removes the stored entry instead of saving a blank one. On the next load
			// the box keeps its default.
			if(!String.IsNullOrEmpty(m_cmData.TextBoxData.Text))
			{
				MessageAdd(new uxDtoMessage(){Type="this.m_cmData.TextBoxData",MessageData=m_cmData.TextBoxData.Text,
					ElementGuid=m_dtoElement.ElementGuid,MessageId=400});
			}
			else
			{
				MessageDelete("this.m_cmData.TextBoxData");
			}

			if(!String.IsNullOrEmpty(m_cmData.TextBoxMessage.Text))
			{
				MessageAdd(new uxDtoMessage(){Type="this.m_cmData.TextBoxMessage",MessageString=m_cmData.TextBoxMessage.Text,
					ElementGuid=m_dtoElement.ElementGuid,MessageId=500});
			}
			else
			{
				MessageDelete("this.m_cmData.TextBoxMessage");
			}

			MessageAdd(new uxDtoMessage(){Type="this.m_cmOutput.CheckBoxJournal",bEnabled=m_cmOutput.CheckBoxJournal.Checked,
				ElementGuid=m_dtoElement.ElementGuid,MessageId=600});

			MessageAdd(new uxDtoMessage(){Type="this.m_cmOutput.CheckBoxAlert",bEnabled=m_cmOutput.CheckBoxAlert.Checked,
				ElementGuid=m_dtoElement.ElementGuid,MessageId=700});

			MessageAdd(new uxDtoMessage(){Type="this.m_cmOutput.CheckBoxSound",bEnabled=m_cmOutput.CheckBoxSound.Checked,
				ElementGuid=m_dtoElement.ElementGuid,MessageId=800});
			MessageAdd(new uxDtoMessage(){Type="this.m_cmOutput.m_cbSoundFile",MessageData=m_cmOutput.SoundFiles.Text.Trim(),
				ElementGuid=m_dtoElement.ElementGuid,MessageId=810});

			MessageAdd(new uxDtoMessage(){Type="this.m_cmOutput.CheckBoxEmail",bEnabled=m_cmOutput.CheckBoxEmail.Checked,
				ElementGuid=m_dtoElement.ElementGuid,MessageId=900});
			MessageAdd(new uxDtoMessage(){Type="this.m_cmOutput.SendCountEmail",MessageData=m_cmOutput.SendCountEmail.Text.Trim(),
				ElementGuid=m_dtoElement.ElementGuid,MessageId=910});

			MessageAdd(new uxDtoMessage(){Type="this.m_cmOutput.CheckBoxScreenShot",bEnabled=m_cmOutput.CheckBoxScreenShot.Checked,
				ElementGuid=m_dtoElement.ElementGuid,MessageId=1000});

			MessageAdd(new uxDtoMessage(){Type="this.m_cmOutput.CheckBoxChart",bEnabled=m_cmOutput.CheckBoxChart.Checked,
				ElementGuid=m_dtoElement.ElementGuid,MessageId=1100});
			MessageAdd(new uxDtoMessage(){Type="this.m_cmOutput.RadioAdd",bEnabled=m_cmOutput.RadioAdd.Checked,
				ElementGuid=m_dtoElement.ElementGuid,MessageId=1110});
			MessageAdd(new uxDtoMessage(){Type="this.m_cmOutput.RadioClear",bEnabled=m_cmOutput.RadioClear.Checked,
				ElementGuid=m_dtoElement.ElementGuid,MessageId=1120});
			
			MessageAdd(new uxDtoMessage(){Type="this.m_cmOutput.CheckBoxNotify",bEnabled=m_cmOutput.CheckBoxNotify.Checked,
				ElementGuid=m_dtoElement.ElementGuid,MessageId=1200});
			MessageAdd(new uxDtoMessage(){Type="this.m_cmOutput.SendCountNotification",MessageData=m_cmOutput.SendCountNotification.Text.Trim(),
				ElementGuid=m_dtoElement.ElementGuid,MessageId=1210});
		}
	}
}
