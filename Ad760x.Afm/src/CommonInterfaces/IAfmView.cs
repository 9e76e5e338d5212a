/*
 * View contract: exposes the current user inputs, raises recalculate and refresh events, and takes
 * model outputs to display or print, plus a reset to defaults.
 */
using System;
using Ad760x.Afm.DataTransferObjects;

namespace Ad760x.Afm.CommonInterfaces
{
    public interface IAfmView
    {
        UserInputs Input { get; }

        event EventHandler RecalculateModel;
        event EventHandler RefreshModel;
        void RefreshOutputData(ModelOutputs _modelOutputs);
        void RefreshAndPrint(ModelOutputs _modelOutputs);
        void RefreshAndCalculate();
        void SetToDefault();
    }
}
