namespace Fido2NetLib.Objects.COSE;

/// <summary>
/// COSE algorithm identifiers. They travel as their JSON numbers, for example ES256 as -7.
/// </summary>
public enum Algorithm
{
    RS1 = -65535,
    RS512 = -259,
    RS384 = -258,
    RS256 = -257,
    ES256K = -47,
    PS512 = -39,
    PS384 = -38,
    PS256 = -37,
    ES512 = -36,
    ES384 = -35,
    EdDSA = -8,
    ES256 = -7,
}
