using System.Diagnostics.CodeAnalysis;

using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Resources;

namespace Dalsario.ObjectModel.Experiment
{
    /// <summary>
    /// Represents the concentration unit that is defined by a standard in a target.
    /// </summary>
    public enum ConcentrationUnit
    {
        /// <summary>
        /// Default state
        /// </summary>
        [EnumDisplayName("Enum_ConcentrationUnit_None", typeof(Labels))]
        None,

        /// <summary>
        /// Copies per microliter.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1704:IdentifiersShouldBeSpelledCorrectly",
            MessageId = "Mul",
            Justification = "RC Unit abbr.")]
        [EnumDisplayName("Enum_ConcentrationUnit_copies_mul", typeof(Labels))]
        CopiesMul,

        /// <summary>
        /// Copies per milliliter.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1709:IdentifiersShouldBeCasedCorrectly",
            MessageId = "Ml",
            Justification = "RC Abbr.")]
        [EnumDisplayName("Enum_ConcentrationUnit_copies_ml", typeof(Labels))]
        CopiesMl,

        /// <summary>
        /// Copies per reaction.
        /// </summary>
        [EnumDisplayName("Enum_ConcentrationUnit_copies_reaction", typeof(Labels))]
        CopiesReaction,

        /// <summary>
        /// Percent.
        /// </summary>
        [EnumDisplayName("Enum_ConcentrationUnit_percent", typeof(Labels))]
        Percent,

        /// <summary>
        /// International units per microliter.
        /// </summary>
        [EnumDisplayName("Enum_ConcentrationUnit_iu_mul", typeof(Labels))]
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1704:IdentifiersShouldBeSpelledCorrectly",
            MessageId = "Mul",
            Justification = "RC Unit.")]
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1709:IdentifiersShouldBeCasedCorrectly",
            MessageId = "Iu",
            Justification = "RC technical slang")]
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1704:IdentifiersShouldBeSpelledCorrectly",
            MessageId = "Iu",
            Justification = "RC Unit.")]
        IuMul,

        /// <summary>
        /// International units per milliliter.
        /// </summary>
        [EnumDisplayName("Enum_ConcentrationUnit_iu_ml", typeof(Labels))]
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1709:IdentifiersShouldBeCasedCorrectly",
            MessageId = "Iu",
            Justification = "RC Unit.")]
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1704:IdentifiersShouldBeSpelledCorrectly",
            MessageId = "Iu",
            Justification = "RC Unit.")]
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1709:IdentifiersShouldBeCasedCorrectly",
            MessageId = "Ml",
            Justification = "RC Unit.")]
        IuMl,

        /// <summary>
        /// Nanograms per microliter.
        /// </summary>
        [EnumDisplayName("Enum_ConcentrationUnit_ng_mul", typeof(Labels))]
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1709:IdentifiersShouldBeCasedCorrectly",
            MessageId = "Ng",
            Justification = "RC Unit.")]
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1704:IdentifiersShouldBeSpelledCorrectly",
            MessageId = "Mul",
            Justification = "RC Unit.")]
        NgMul,

        /// <summary>
        /// Micrograms per microliter.
        /// </summary>
        [EnumDisplayName("Enum_ConcentrationUnit_mug_mul", typeof(Labels))]
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1704:IdentifiersShouldBeSpelledCorrectly",
            MessageId = "Mul",
            Justification = "RC Unit.")]
        MugMul,

        /// <summary>
        /// Nanograms per reaction.
        /// </summary>
        [EnumDisplayName("Enum_ConcentrationUnit_ng_reaction", typeof(Labels))]
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1709:IdentifiersShouldBeCasedCorrectly",
            MessageId = "Ng",
            Justification = "RC Unit.")]
        NgReaction,

        /// <summary>
        /// Picograms per microliter.
        /// </summary>
        [EnumDisplayName("Enum_ConcentrationUnit_pg_mul", typeof(Labels))]
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1704:IdentifiersShouldBeSpelledCorrectly",
            MessageId = "Mul",
            Justification = "RC Unit.")]
        PgMul,

        /// <summary>
        /// Percent of mutation.
        /// </summary>
        [EnumDisplayName("Enum_ConcentrationUnit_percent_mut", typeof(Labels))]
        PercentMut,

        /// <summary>
        /// Micromolar.
        /// </summary>
        [EnumDisplayName("Enum_ConcentrationUnit_mu_m", typeof(Labels))]
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1709:IdentifiersShouldBeCasedCorrectly",
            MessageId = "Mu",
            Justification = "RC Unit.")]
        MuM
    }
}
