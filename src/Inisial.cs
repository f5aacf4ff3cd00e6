/// <summary>
/// State and tunings that every script reads through the type name. The fields are static, so
/// they keep their values across scene loads.
/// </summary>
public class Inisial {

	public static int level = 1;
	public static int floor = 1;
	public static int game_start = 0;
	public static int game_goal = 0;
	public static int game_over = 0;
	public static int ending_fade = 0;
	// 2 opens the title with its reverse wipe
	public static int title_fade = 2;

	// 1タップの移動量
	public static float bba_xspeed = 0.5f;
	// ゴール後の1フレームの移動量
	public static float bba_cxspeed = 0.1f;

	// 通行人の1フレームの移動量: one floor's drop across the stairs
	public static float xspeed = 0.1f;
	public static float yspeed = 0.055f;

	// 15 units of float in 50 frames
	public static float attach_yspeed = 0.3f;
	// 通行人が出る間隔(秒)
	public static float man_second = 2;
}
