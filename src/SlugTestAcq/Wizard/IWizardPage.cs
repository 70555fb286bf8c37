/*
 * A wizard page interface exposing one read-only Data value typed as object.
 */
namespace SlugTestAcq.Wizard {
    public interface IWizardPage {
        object Data { get; }
    }
}
