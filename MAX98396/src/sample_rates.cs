namespace MAX98396
{
    /// <summary>
    /// Sample rate codes, in the order of the sample rate lists (IVADCForm, PCMForm): the list
    /// index is the register value.
    /// </summary>
    public enum sample_rates
    {
        SR_8kHz,
        SR_11p025kHz,
        SR_12kHz,
        SR_16kHz,
        SR_22p05kHz,
        SR_24kHz,
        SR_32kHz,
        SR_44p1kHz,
        SR_48kHz,
        SR_88p2kHz,
        SR_96kHz,
        SR_176p4kHz,
        SR_192kHz
    }
}
