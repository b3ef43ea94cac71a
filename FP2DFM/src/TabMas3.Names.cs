/*
 * Exposes three numbered sets of 24 read-only, overridable properties, each returning one control
 * of this page wrapped in a __Usual: FEnFx gives ElementnLabelCtl, FQnDFx gives
 * QuestionnDataLabelCtl and PQnSLE gives PollQuestionnSleCtl. The same n names the same slot in
 * all three sets, so slot 7 is read through FE7Fx, FQ7DFx and PQ7SLE. Nothing is stored here.
 * Every read builds a new wrapper around whatever the backing control member holds at that moment,
 * so a control assigned after construction is still seen.
 */
using XSharp;

/// <summary>
/// The names CamMasRecord uses for the vote and poll controls of this page: FEnFx is the
/// record's vote in slot n (beside its option text, ElementnDataLabel), FQnDFx the text of poll
/// question n and PQnSLE its answer.
/// </summary>
public partial class TabMas3
{
    /// <summary>
    /// The FE set runs from FE1Fx to FE24Fx. Each getter is an expression body, so reading FE1Fx
    /// twice gives two separate __Usual values, each built around the control held at the time of
    /// that read.
    /// </summary>
    public virtual __Usual FE1Fx => new __Usual(Element1LabelCtl);
    public virtual __Usual FE2Fx => new __Usual(Element2LabelCtl);
    public virtual __Usual FE3Fx => new __Usual(Element3LabelCtl);
    public virtual __Usual FE4Fx => new __Usual(Element4LabelCtl);
    public virtual __Usual FE5Fx => new __Usual(Element5LabelCtl);
    public virtual __Usual FE6Fx => new __Usual(Element6LabelCtl);
    public virtual __Usual FE7Fx => new __Usual(Element7LabelCtl);
    public virtual __Usual FE8Fx => new __Usual(Element8LabelCtl);
    public virtual __Usual FE9Fx => new __Usual(Element9LabelCtl);
    public virtual __Usual FE10Fx => new __Usual(Element10LabelCtl);
    public virtual __Usual FE11Fx => new __Usual(Element11LabelCtl);
    public virtual __Usual FE12Fx => new __Usual(Element12LabelCtl);
    public virtual __Usual FE13Fx => new __Usual(Element13LabelCtl);
    public virtual __Usual FE14Fx => new __Usual(Element14LabelCtl);
    public virtual __Usual FE15Fx => new __Usual(Element15LabelCtl);
    public virtual __Usual FE16Fx => new __Usual(Element16LabelCtl);
    public virtual __Usual FE17Fx => new __Usual(Element17LabelCtl);
    public virtual __Usual FE18Fx => new __Usual(Element18LabelCtl);
    public virtual __Usual FE19Fx => new __Usual(Element19LabelCtl);
    public virtual __Usual FE20Fx => new __Usual(Element20LabelCtl);
    public virtual __Usual FE21Fx => new __Usual(Element21LabelCtl);
    public virtual __Usual FE22Fx => new __Usual(Element22LabelCtl);
    public virtual __Usual FE23Fx => new __Usual(Element23LabelCtl);
    /// <summary>
    /// Slot numbers in every set run from 1 to 24 with no gaps. Any slot index used against these
    /// names must stay in that range, because FE0Fx and FE25Fx do not exist here.
    /// </summary>
    public virtual __Usual FE24Fx => new __Usual(Element24LabelCtl);
    /// <summary>
    /// The FQ set wraps the Question data-label controls, not the Element label controls, so FQnDFx
    /// and FEnFx for the same n return different controls.
    /// </summary>
    public virtual __Usual FQ1DFx => new __Usual(Question1DataLabelCtl);
    public virtual __Usual FQ2DFx => new __Usual(Question2DataLabelCtl);
    public virtual __Usual FQ3DFx => new __Usual(Question3DataLabelCtl);
    public virtual __Usual FQ4DFx => new __Usual(Question4DataLabelCtl);
    public virtual __Usual FQ5DFx => new __Usual(Question5DataLabelCtl);
    public virtual __Usual FQ6DFx => new __Usual(Question6DataLabelCtl);
    public virtual __Usual FQ7DFx => new __Usual(Question7DataLabelCtl);
    public virtual __Usual FQ8DFx => new __Usual(Question8DataLabelCtl);
    public virtual __Usual FQ9DFx => new __Usual(Question9DataLabelCtl);
    public virtual __Usual FQ10DFx => new __Usual(Question10DataLabelCtl);
    public virtual __Usual FQ11DFx => new __Usual(Question11DataLabelCtl);
    public virtual __Usual FQ12DFx => new __Usual(Question12DataLabelCtl);
    public virtual __Usual FQ13DFx => new __Usual(Question13DataLabelCtl);
    public virtual __Usual FQ14DFx => new __Usual(Question14DataLabelCtl);
    public virtual __Usual FQ15DFx => new __Usual(Question15DataLabelCtl);
    public virtual __Usual FQ16DFx => new __Usual(Question16DataLabelCtl);
    public virtual __Usual FQ17DFx => new __Usual(Question17DataLabelCtl);
    public virtual __Usual FQ18DFx => new __Usual(Question18DataLabelCtl);
    public virtual __Usual FQ19DFx => new __Usual(Question19DataLabelCtl);
    public virtual __Usual FQ20DFx => new __Usual(Question20DataLabelCtl);
    public virtual __Usual FQ21DFx => new __Usual(Question21DataLabelCtl);
    public virtual __Usual FQ22DFx => new __Usual(Question22DataLabelCtl);
    public virtual __Usual FQ23DFx => new __Usual(Question23DataLabelCtl);
    public virtual __Usual FQ24DFx => new __Usual(Question24DataLabelCtl);
    /// <summary>
    /// The PQ set differs from the other two in both prefix and suffix: it ends in SLE and wraps
    /// the PollQuestion SLE controls, one per slot from 1 to 24.
    /// </summary>
    public virtual __Usual PQ1SLE => new __Usual(PollQuestion1SleCtl);
    public virtual __Usual PQ2SLE => new __Usual(PollQuestion2SleCtl);
    public virtual __Usual PQ3SLE => new __Usual(PollQuestion3SleCtl);
    public virtual __Usual PQ4SLE => new __Usual(PollQuestion4SleCtl);
    public virtual __Usual PQ5SLE => new __Usual(PollQuestion5SleCtl);
    public virtual __Usual PQ6SLE => new __Usual(PollQuestion6SleCtl);
    public virtual __Usual PQ7SLE => new __Usual(PollQuestion7SleCtl);
    public virtual __Usual PQ8SLE => new __Usual(PollQuestion8SleCtl);
    public virtual __Usual PQ9SLE => new __Usual(PollQuestion9SleCtl);
    public virtual __Usual PQ10SLE => new __Usual(PollQuestion10SleCtl);
    public virtual __Usual PQ11SLE => new __Usual(PollQuestion11SleCtl);
    public virtual __Usual PQ12SLE => new __Usual(PollQuestion12SleCtl);
    public virtual __Usual PQ13SLE => new __Usual(PollQuestion13SleCtl);
    public virtual __Usual PQ14SLE => new __Usual(PollQuestion14SleCtl);
    public virtual __Usual PQ15SLE => new __Usual(PollQuestion15SleCtl);
    public virtual __Usual PQ16SLE => new __Usual(PollQuestion16SleCtl);
    public virtual __Usual PQ17SLE => new __Usual(PollQuestion17SleCtl);
    public virtual __Usual PQ18SLE => new __Usual(PollQuestion18SleCtl);
    public virtual __Usual PQ19SLE => new __Usual(PollQuestion19SleCtl);
    public virtual __Usual PQ20SLE => new __Usual(PollQuestion20SleCtl);
    public virtual __Usual PQ21SLE => new __Usual(PollQuestion21SleCtl);
    public virtual __Usual PQ22SLE => new __Usual(PollQuestion22SleCtl);
    public virtual __Usual PQ23SLE => new __Usual(PollQuestion23SleCtl);
    /// <summary>
    /// Adding a 25th slot takes a new backing control and a new property in each of the three sets,
    /// with the numbering kept in step. Every property is virtual, so a derived page may return a
    /// different value for any single slot.
    /// </summary>
    public virtual __Usual PQ24SLE => new __Usual(PollQuestion24SleCtl);
}
