using System;
using System.Collections.Generic;
using System.Linq;
using ExtensionInterfaces;
using PlatformInterface;
using ShellInterface;
using UI.Forms;
using UxDto;

namespace UI.Factories
{
    public static class FactoryParameter
    {
        /// <summary>
        /// Returns the names of parameters already covered by combined controls so the caller can
        /// skip them, or null when there are none. Only parameters of the given category are
        /// considered, in DisplayOrder.
        /// </summary>
        public static List<string> GetMultiParameterControl(IShellService shellService, IPlatformService platformService,
            UI.Forms.form_ConfigureBase parent, UI.Controls.cFunctionConfigure cfgControl, 
            uxDtoFunction function, string category, bool admin = false)
        {
            List<string> newlist = null;
            var plist = function.Parameters.Where(p => p.ParmCategory == category).OrderBy(p => p.DisplayOrder).ToList();
            if (plist.Count >= 2)
            {
                // Determine int, double pairs with shift
                var dList = plist.Where(i => i.DataType == "double" && i.Name.StartsWith("d")).ToList();
                if (dList != null)
                {
                    // Pairs a double named "d"+X with an int named X, e.g. double "dShift" with
                    // int "Shift". Only the int's name is added, and names match case-sensitively.
                    foreach (var d in dList)
                    {
                        var iname = d.Name.Remove(0, 1);
                        var i = plist.Where(p => (p.DataType == "int") && (p.Name == iname)).FirstOrDefault();
                        if (i != null)
                        {
                            if (newlist == null) newlist = new List<string>();
                            newlist.Add(i.Name);
                        }
                    }
                }
            }
            if (plist.Count >= 4)
            {
                // The four order fields must all be among the first four by DisplayOrder, in any
                // order and any case. The names added are always lowercase, whatever their actual
                // casing.
                var items = plist.Take(4).Select(p => p.Name.ToLower()).ToList();
                if (items.Contains("symbol") && items.Contains("magic") && items.Contains("type") && items.Contains("ticket"))
                {
                    if (newlist == null) newlist = new List<string>();
                    newlist.AddRange(new [] {"symbol", "magic", "type", "ticket"});
                    var ctrlOrderSelection = new Controls.cOrderSelection(shellService, platformService, function);
                    ctrlOrderSelection.Dock = System.Windows.Forms.DockStyle.Top;
                    ctrlOrderSelection.ReadOnly = function.bReadOnly;
                    cfgControl.ParmControls.Add(ctrlOrderSelection);
                    parent.AddValidatorException(ctrlOrderSelection.ValueTextBox, ValidationException.EMPTY_ONLY);
                }
            }
            return newlist;
        }

        /// <summary>
        /// Determine the control type to use.
        /// 
        /// - cShiftParameter - shift parameters.
        /// - cParameterCustomIndicator - custom indicator parameters.
        /// - Extension - a registered extension named as the parameter.
        /// - Default - cFunctionParameter
        /// </summary>
        public static cParameterBase GetParameterControl(IShellService shellService, IPlatformService platformService,
            UI.Forms.form_ConfigureBase parent, UI.Controls.cFunctionConfigure cfgControl, 
            uxDtoFunction function, uxDtoVariable parameter, bool admin = false)
        {
            // The order of checks decides the control. Shift wins over everything. Admin forces
            // the custom-indicator control for every other parameter. Extensions are looked up by
            // parameter name, and cFunctionParameter is the fallback.
            if (parameter.Name.ToLower() == "shift" || (!string.IsNullOrEmpty(parameter.EnumName) && parameter.EnumName.ToLower() == "shifts"))
            {
                return new Controls.cShiftParameter(shellService, platformService, function, parameter);
            }
            if (UxUtil.GetNvpValue(parameter, "icustom") == "ci_add_parameter" || admin)
            {
                var ctrl = new Controls.cParameterCustomIndicator(shellService, platformService, parameter, 3, false, admin);
                ctrl.ParentControl = cfgControl;
                parent.AddValidatorException(((Controls.cParameterCustomIndicator)ctrl).CBValue, ValidationException.EMPTY_ONLY);
                parent.AddValidatorException(((Controls.cParameterCustomIndicator)ctrl).CBType, ValidationException.EMPTY_ONLY);
                // An unnamed parameter gets a generic name from the count, e.g. a count of 2 gives
                // "Parameter2".
                if (String.IsNullOrEmpty(parameter.Name))
                {
                    // find a generic name for this parameter 
                    parameter.Name = $"Parameter{cfgControl.CustomIndicatorParameterCount}";
                }
                return ctrl;
            }
            if (UxUtil.GetNvpValue(parameter, "icustom") == "ci_mode_parameter")
            {
                // Same control as the add case, but never in admin mode and never renamed.
                var ctrl = new Controls.cParameterCustomIndicator(shellService, platformService, parameter, 3, false, false);
                ctrl.ParentControl = cfgControl;
                parent.AddValidatorException(((Controls.cParameterCustomIndicator)ctrl).CBValue, ValidationException.EMPTY_ONLY);
                parent.AddValidatorException(((Controls.cParameterCustomIndicator)ctrl).CBType, ValidationException.EMPTY_ONLY);
                return ctrl;
            }
            if (shellService.ExtensionExists(parameter.Name))
            {
                var ctrl = shellService.GetExtension<cParameterBase>(parameter.Name);
                ctrl.ExtensionData = parameter;
                return ctrl;
            }
            return new Controls.cFunctionParameter(shellService, platformService, function, parameter, admin);
        }
    }
}
