using System;

namespace FenvaDor.Annotations
{
  /// <summary>
  /// Flags enum, so the values are bit masks. Default combines Access, Assign and
  /// InstantiatedWithFixedConstructorSignature, giving 1|2|4 = 7.
  /// </summary>
  [Flags]
  public enum ImplicitUseKindFlags
  {
    /// <summary>
    /// Default is declared before the members it refers to, which C# allows inside an enum.
    /// </summary>
    Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

    /// <summary>
    /// Only entity marked with attribute considered used
    /// </summary>
    Access = 1,

    /// <summary>
    /// Indirectly marked symbol is assigned to
    /// </summary>
    Assign = 2,

    /// <summary>
    /// Any instantiation expression marks the symbol as used
    /// </summary>
    InstantiatedWithFixedConstructorSignature = 4,

    /// <summary>
    /// Only object initializer expression marks the symbol as used
    /// </summary>
    InstantiatedNoFixedConstructorSignature = 8
  }

  /// <summary>
  /// Flags enum. WithMembers is 1|2 = 3.
  /// </summary>
  [Flags]
  public enum ImplicitUseTargetFlags
  {
    /// <summary>
    /// Default equals Itself, which is 1.
    /// </summary>
    Default = Itself,
    Itself = 1,
    Members = 2,
    WithMembers = Itself | Members
  }
}
