/// <summary>
/// Values for Ex_Süreç.GösterimModu; the splash form's bar uses Metin.
/// </summary>
public enum GModu {
    Yüzde,
    Metin
}
