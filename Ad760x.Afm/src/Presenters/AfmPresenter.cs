/*
 * Connects the view's events to the model controller. A recalculate request validates, then
 * recalculates, then hands all outputs to the view. A refresh only reloads the selection
 * dictionaries.
 */
using System;
using Ad760x.Afm.CommonInterfaces;

namespace Ad760x.Afm.Presenters
{
    public class AfmPresenter
    {
        private readonly IAfmView view;
        private readonly IModelController modelController;

        public AfmPresenter(IAfmView _view, IModelController _model)
        {
            view = _view;
            modelController = _model;

            // The handlers are attached in the constructor, and nothing here detaches them.
            view.RecalculateModel += RunModel;
            view.RefreshModel += RefreshModel;
        }

        public void RunModel(object sender, EventArgs args)
        {
            modelController.ValidateModel(view.Input);
            modelController.RecalculateModel(view.Input);
            view.RefreshAndPrint(modelController.Outputs);
        }

        public void RefreshModel(object sender, EventArgs args)
        {
            modelController.GetDictionaries(view.Input);
            view.RefreshOutputData(modelController.Outputs);
        }
    }
}
