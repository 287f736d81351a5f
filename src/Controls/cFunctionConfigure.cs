using ExtensionInterfaces;
using PlatformEnum;
using PlatformInterface;
using ShellInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UI.Factories;
using UI.Forms;
using UxDto;
using System.Data;

namespace UI.Controls
{
    public partial class cFunctionConfigure : cChangeEventBase, IControlConfiguration
    {
        public cFunctionConfigure(form_ConfigureBase parent, uxDtoFunction function, string category, IShellService shellService, IPlatformService platformService, bool admin = false)
        {
            InitializeComponent();
            m_parent = parent;
            m_function = function;
            m_category = category;
            m_shellService = shellService;
            m_platformService = platformService;
            m_admin = admin;
            LoadData(function,admin);
        }

        #region IControlConfiguration Members

        public void UpdateControl()
        {
        }

        /// <summary>
        /// Controls are collected first and then removed, because removing from m_parmControls
        /// while enumerating it throws. Only controls of the given category are removed, but the
        /// reload uses this panel's own category.
        /// </summary>
        public void UpdateControlFromMql(uxDtoFunction function, string category)
        {
            m_function = function;
            List<cParameterBase> deleteCntrls = new List<cParameterBase>();
            foreach (cParameterBase parmControl in m_parmControls)
            {
                if (parmControl.PCategory == category)
                {
                    this.Controls.Remove(parmControl);
                    deleteCntrls.Add(parmControl);
                }
            }

            foreach (cParameterBase deletePar in deleteCntrls)
            {
                m_parmControls.Remove(deletePar);
                deletePar.Dispose();
            }
            LoadData(m_function, m_admin);
        }

        public string FunctionName
        {
            get
            {
                return m_function.Name;
            }
        }

        public List<cParameterBase> ParmControls
        {
            get
            {
                return m_parmControls;
            }
        }

        public bool Save()
        {
            foreach (cParameterBase parmCntrl in m_parmControls)
            {
                parmCntrl.Save();

                // PName carries a trailing ":" added at load, so it is stripped to match the
                // parameter name. Controls with no matching parameter are saved but not written
                // back.
                uxDtoVariable parm = m_function.Parameters.Where(v => v.Name == parmCntrl.PName.Replace(":", "")).FirstOrDefault();

                if (parm != null)
                {
                    // An offset is created first so the IsPoint flag always has somewhere to be
                    // stored.
                    if (parm.Offset == null)
                    {
                        parm.Offset = new uxDtoOffset
                        {
                            ElementGuid = parm.ElementGuid
                        };
                    }
                  
                    parm.Value = parmCntrl.PValue;
                    parm.DefaultValue = parmCntrl.PDefaultValue;
                    
                    if (parmCntrl.IsPoint)
                    {
                        parm.Offset.bOffsetEnabled = true;
                        parm.Offset.Action = "*";
                        parm.Offset.Point = "*";
                    }
                    else
                    {
                        parm.Offset.bOffsetEnabled = false;
                    }

                    parm.EnumName = parmCntrl.EnumName;
                }
            }
            return true;
        }

        private bool SetOrderSelectionValue(string parmName, string used, string parmValue)
        {
            uxDtoVariable parm = m_function.Parameters.Where(i => i.Name == parmName).FirstOrDefault();
            if (parm != null)
            {
                // "false" is matched case-insensitively. Any other text stores parmValue.
                if (used.ToLower() == "false")
                {
                    if (parm.DataType == "string")
                    {
                        // A string parameter gets a literal pair of quote characters, and any
                        // other type gets "-1".
                        parm.Value = "\"\"";
                    }
                    else
                    {
                        parm.Value = "-1";
                    }
                }
                else
                {
                    parm.Value = parmValue;
                }
            }
            return true;
        }

        /// <summary>
        /// For example, values 14 and 3 give "Name(14,3)", and no controls give "Name()".
        /// </summary>
        public string Title
        {
            get
            {
                string result = string.Empty;

                if (!string.IsNullOrEmpty(m_function.Name))
                {
                    result = m_function.Name + "(";
                }
                else
                {
                    result = m_function.Name + "(";
                }
                foreach (cParameterBase parmCntrol in m_parmControls)
                {
                    result += parmCntrol.PValue + ",";
                }

                if (result.EndsWith(","))
                {
                    result = result.Remove(result.Length - 1);
                }
                result += ")"; 
                return result;
            }
            set
            {
            }
        }

        public bool IsValid
        {
            get { return true; }
        }

        #endregion

        
        private void LoadData(uxDtoFunction function, bool admin = false)
        {
            int paramCount = 0;
            cParameterBase parmControl = null;
            var saveCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
               

                List<uxDtoVariable> sortedParms = function.Parameters.Where(p => p.ParmCategory == m_category).OrderBy(p => p.DisplayOrder).ToList();
                // A multi-parameter group counts as one parameter in the "of N" total. Its member
                // names are skipped below, so they get no separate control.
                List<string> multiParmGroup = FactoryParameter.GetMultiParameterControl(m_shellService, m_platformService, m_parent, this, m_function, m_category, false);
                if (multiParmGroup != null)
                {
                    paramCount++;
                }

                foreach (uxDtoVariable parm in sortedParms)
                {
                    if (parm.ParmCategory != m_category)
                    {
                        continue;
                    }

                    if(multiParmGroup != null && multiParmGroup.Contains(parm.Name))
                    {
                        continue;
                    }

                    parm.SystemGuid = m_shellService.SelectedSystemGuid;
                    parm.SystemName = m_shellService.SelectedSystemName;
                    parmControl = FactoryParameter.GetParameterControl(m_shellService, m_platformService, m_parent, this, m_function, parm, admin);
                    if (parmControl != null)
                    {
                        parmControl.PDataType = parm.DataType;
                        parmControl.PName = parm.Name + ":";
                        parmControl.PValue = GetValue(parm);
                        parmControl.PDefaultValue = parm.DefaultValue;
                        parmControl.Dock = DockStyle.Top;
                        parmControl.ReadOnly = parm.bReadOnly;
                        if (parmControl.IsParm)
                        {
                            paramCount++;
                        }
                        m_parmControls.Add(parmControl);
                        var vTextBox = parmControl.ValueTextBox;
                        m_parent.AddValidatorException(vTextBox, ValidationException.EMPTY_ONLY);
                        // A parameter without an offset is shown as not being a point.
                        parmControl.IsPoint = parm.Offset != null ? parm.Offset.bOffsetEnabled : false;
                    }
                }

                int parmCnt = 1;
                foreach (cParameterBase control in m_parmControls.Where(c => c.IsParm))
                {
                    if (control.PCategory != m_category)
                    {
                        continue;
                    }

                    // For example, the second of three parameters is labelled "Name Parameter 2 of
                    // 3". LibraryFunctionName is used when it is set.
                    control.PType = (string.IsNullOrEmpty(function.LibraryFunctionName) ? function.Name : function.LibraryFunctionName) + _T(" Parameter ") + parmCnt++ + _T(" of ") + paramCount;

                }
                
                // Controls are added in reverse list order because, with Dock set to Top, a
                // later-added control is laid out above an earlier one. This leaves the first
                // entry of m_parmControls at the top. Only controls of this panel's category are
                // added.
                for (int i = m_parmControls.Count - 1; i >= 0; i--)
                {
                    cParameterBase control = m_parmControls[i];
                    if(control.PCategory != m_category)
                    {
                        continue;
                    }

                    control.Dock = DockStyle.Top;
                    control.TabStop = false;
                    this.Controls.Add(control);
                }
            }
            catch (Exception ex)
            {
                m_shellService.Log(ex);
            }
            finally
            {
                Cursor.Current = saveCursor;
            }
        }

        /// <summary>
        /// Enum-backed values are returned as stored, even when empty. Otherwise the fallback is
        /// Value, then DefaultValue, then the platform default for the data type. A whitespace-only
        /// value counts as empty.
        /// </summary>
        private string GetValue(uxDtoVariable dtoVar)
        {
            if(!string.IsNullOrEmpty(dtoVar.EnumName) && dtoVar.EnumName.ToUpper() != "NONE")
            {
                return dtoVar.Value;
            }

            string value = string.IsNullOrWhiteSpace(dtoVar.Value) ? dtoVar.DefaultValue : dtoVar.Value;
            value = string.IsNullOrWhiteSpace(value) ? m_platformService.DefaultValue(dtoVar.DataType) : value;

            return value;
        }

        public void InsertParameter(uxDtoVariable variable, int index)
        {
            /*
             * The custom indicator uses this base class to display parameters.  Normally, the objects
             * are created with values in the backing variable, but the custom parameters are inherently
             * free form.  In this case, they don't have names, so we come up with some semi-common names here.
             * The display is constructed with name first, so we use a int value to construct a unique name
             */
            // The copy joins the function's parameters right after the one it copies, so it is
            // saved and built in that place.
            List<uxDtoVariable> parameters = m_function.Parameters.OrderBy(p => p.DisplayOrder).ToList();
            parameters.Insert(parameters.FindIndex(p => p.Name == variable.Name) + 1, variable);
            for (int i = 0; i < parameters.Count; i++)
                parameters[i].DisplayOrder = i + 1;
            m_function.Parameters = parameters;
            // A number another panel still holds, e.g. a stored Paramter2, is passed over.
            do
                variable.Name = "Paramter" + m_customIndicatorParameterCount++;
            while (m_parmControls.Any(c => c.PName.Replace(":", "") == variable.Name));
            // index must be between 0 and the control count. Any exception is logged and not
            // rethrown.
            try
            {
                cParameterCustomIndicator parmControl = new cParameterCustomIndicator(m_shellService, m_platformService, variable, index, true, false)
                {
                    ParentControl = this,
                    ExtensionData = variable
                };
                parmControl.PName = variable.Name + ":";
                parmControl.PValue = variable.Value;
                parmControl.PDefaultValue = variable.DefaultValue;
                parmControl.Dock = DockStyle.Top;
                parmControl.ReadOnly = variable.bReadOnly;

                //we have to remove all controls since they are draw form the bottom up
                foreach(cParameterBase control in m_parmControls)
                {
                    this.Controls.Remove(control);
                }
                //add the customized parameter to the list an redraw
                m_parmControls.Insert(index,parmControl);

                //reset all of the display values.
                var parmCount = 1;
                foreach (cParameterBase control in m_parmControls.Where(c => c.IsParm))
                {
                    // The total counts the controls with IsParm, as LoadData does.
                    control.PType = (string.IsNullOrEmpty(m_function.LibraryFunctionName) ? m_function.Name : m_function.LibraryFunctionName) + _T(" Parameter ") + parmCount++ + _T(" of ") + m_parmControls.Count(c => c.IsParm);

                    // parmCount has already been incremented, so control k gets the suffix when 4
                    // <= k <= Count - 2. With 8 controls that are all parameters, controls 4 to 6
                    // get "(Name Parameter 1 of 3)" through "3 of 3".
                    if(parmCount > 4 && parmCount < m_parmControls.Count)
                    {
                        control.PType += "   (" + m_function.Name + _T(" Parameter ") + (parmCount - 4) + _T(" of ") + (m_parmControls.Count - 5) + ")";
                    }
                }


                // Re-adds every control in reverse order for the same reason, so the new control
                // shows at its list position.
                for (int i = m_parmControls.Count - 1; i >= 0; i--)
                {
                    cParameterBase control = m_parmControls[i];
                    control.Dock = DockStyle.Top;
                    control.TabStop = false;
                    this.Controls.Add(control);
                }


            }
            catch (Exception ex)
            {
                m_shellService.Log(ex);
            }

        }

        public void RemoveParameter(int index)
        {
            // An index at or past the end does nothing. A negative index throws.
            if (m_parmControls.Count() > index)
            {
                cParameterBase control = m_parmControls[index];
                if (control != null)
                {
                    this.Controls.Remove(control);
                    m_parmControls.Remove(control);
                    m_function.Parameters.Remove(control.ExtensionData);
                    // The decrement lets the next inserted control reuse this number in its name.
                    m_customIndicatorParameterCount--;
                }

                //reset all of the display values.
                var parmCount = 1;
                foreach (cParameterBase item in m_parmControls.Where(c => c.IsParm))
                {
                    item.PType = (string.IsNullOrEmpty(m_function.LibraryFunctionName) ? m_function.Name : m_function.LibraryFunctionName) + _T(" Parameter ") + parmCount++ + _T(" of ") + m_parmControls.Count(c => c.IsParm);

                    if (parmCount > 4 && parmCount < m_parmControls.Count)
                    {
                        item.PType += "   (" + m_function.Name + _T(" Parameter ") + (parmCount - 4) + _T(" of ") + (m_parmControls.Count - 5) + ")";
                    }
                }
            }
        }


        /// <summary>
        /// Reports a change only when the counts differ or a control has no parameter with the same
        /// name and data type. Edited values are not compared.
        /// </summary>
        public bool Changed
        {
            get
            {
                if(m_function.Parameters.Count != m_parmControls.Count)
                {
                    return true;
                }

                foreach (cParameterBase item in m_parmControls)
                {
                    var parm = m_function.Parameters.Where(v => v.Name == item.PName.Replace(":", "") && v.DataType == item.PDataType).FirstOrDefault();
                    if(parm == null)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        private  string _T(string text)
        {
            return m_platformService._T(text);
        }

        public bool ReadOnly
        {
            set
            {
                foreach (cParameterBase parmControl in m_parmControls)
                {
                    parmControl.ReadOnly = value;
                }
            }
        }

        public int DisplayOrder
        {
            get { return 10; }
        }

        public int CustomIndicatorParameterCount
        {
            get
            {
                return m_customIndicatorParameterCount;
            }
        }

        private List<cParameterBase> m_parmControls = new List<cParameterBase>();
        /// <summary>
        /// Starts at 1, so the first inserted name ends in 1.
        /// </summary>
        private int m_customIndicatorParameterCount = 1;
        private uxDtoFunction m_function;
        private string m_category;
        private IShellService m_shellService;
        private IPlatformService m_platformService;
        private form_ConfigureBase m_parent;
        private bool m_admin;

    }
}
