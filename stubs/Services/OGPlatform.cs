// Stand-in for the device platform check: this device is not iOS.
public class OGPlatform {

    public static bool IsIOS = false;
}
