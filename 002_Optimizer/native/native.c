/*
 * The optimizer's strategy routines (the library "native", loaded by Module1's DllImport lines).
 *
 * Every routine works alike: each model turns the prices a[0..N-1] into one signal per day
 * (1 buy, -1 sell, 0 none) for one combination of its parameters; a grid search scores every
 * combination of the candidate values with one shared evaluator and keeps the best. The
 * evaluator holds the position that the last signal asked for (the start condition before the
 * first), delay_M days later, and scores the days from t0 on by the weighted sum of
 * log(1 + position * return - fee), the fee (courtage, in %) being paid at each change of
 * position. The weights come from the window: "rectangular" 1, "hanning_hard"
 * sin^2(pi/2 * (t - t0 + 1) / (N - t0)), "hanning_soft" (1 + hanning_hard) / 2.
 * C# bools arrive as 4-byte ints.
 */
#include <math.h>
#include <stdlib.h>
#include <string.h>

#define BAD (0.0 / 0.0)

typedef struct model {
	const double *a;
	int N, t0, start, delay;
	double fee;
	double *w;          /* weight of the return that ends on day t */
	double *out[4];     /* the model's series, N values each */
	double *tmp;        /* scratch series */
	double key[5];      /* parameters the series were last computed for */
} model;

typedef void (*signal_fn)(model *m, const double *p, signed char *sig);

/* Text of the window string (std::string layout: capacity at 24, text inline at 4 or behind a
   pointer there). */
static const char *window_text(const char *s)
{
	return *(const unsigned *)(s + 24) >= 16 ? *(char *const *)(s + 4) : s + 4;
}

static void setup(model *m, const double *a, int N, int t0, const char *window, int start, double courtage, int delay)
{
	const char *text = window_text(window);
	int t;
	memset(m, 0, sizeof *m);
	m->a = a;
	m->N = N;
	m->t0 = t0 < 0 ? 0 : t0;
	m->start = start != 0;
	m->delay = delay < 0 ? 0 : delay;
	m->fee = courtage / 100.0;
	m->w = malloc(sizeof(double) * (N + 1));
	m->tmp = malloc(sizeof(double) * (N + 1));
	for (t = 0; t < N; t++) {
		double s = sin(M_PI / 2 * (t - m->t0 + 1) / (N - m->t0));
		m->w[t] = strcmp(text, "hanning_hard") == 0 ? s * s : strcmp(text, "hanning_soft") == 0 ? (1 + s * s) / 2 : 1.0;
	}
	for (t = 0; t < 5; t++)
		m->key[t] = BAD;
}

static void finish(model *m)
{
	free(m->w);
	free(m->tmp);
}

/* True when the parameters the series depend on (mask of indices) changed since the last call;
   remembers the new ones. */
static int changed(model *m, const double *p, int mask)
{
	int i, c = 0;
	for (i = 0; i < 5; i++) {
		if ((mask >> i & 1) && !(m->key[i] == p[i])) {
			m->key[i] = p[i];
			c = 1;
		}
	}
	return c;
}

/* The evaluator: positions held over each day into held, the end value of 1.0 invested on day
   t0 into *value; returns the weighted score. */
/* The position asked for by the last signal up to each day, the start condition before the first. */
static void positions(const model *m, const signed char *sig, int *state)
{
	int t, s = m->start;
	for (t = 0; t < m->N; t++) {
		if (sig[t] != 0)
			s = sig[t] > 0;
		state[t] = s;
	}
}

/* The evaluator: positions held over each day (delay_M days after their signal) into held, the
   end value of 1.0 invested on day t0 into *value; returns the weighted score. */
static double evaluate(const model *m, const signed char *sig, int *held, double *value)
{
	int N = m->N, t;
	double score = 0, logv = 0;
	positions(m, sig, held);
	for (t = N - 1; t >= 0; t--)
		held[t] = t >= m->delay ? held[t - m->delay] : m->start;
	for (t = m->t0 + 1; t < N; t++) {
		int h = held[t - 1];
		double fee = t - 1 > m->t0 && held[t - 1] != held[t - 2] ? m->fee : 0;
		double g = 1 + h * (m->a[t] - m->a[t - 1]) / m->a[t - 1] - fee;
		double l = log(g > 1e-9 ? g : 1e-9);
		score += m->w[t] * l;
		logv += l;
	}
	*value = exp(logv);
	return score;
}

/* The grid search over the Cartesian product of k candidate arrays (the last one varying
   fastest). robopt scores a combination by the mean of its own and its direct neighbours'
   scores; robpar keeps the incoming dmax values unless the best beats them by more than 2 %.
   The winners go to dmax, the positions to optim_choice, the end value to nom_max, and the
   model's series are those of the winners. */
static void search(model *m, signal_fn f, int k, double **cand, const int *len, double **dmax,
	int robopt, int robpar, double *nom_max, int *optim_choice)
{
	long total = 1, idx, best = 0, stride[5];
	int i, *held = malloc(sizeof(int) * (m->N + 1));
	signed char *sig = malloc(m->N + 1);
	double p[5] = { 0 }, value, *score, *mean;
	for (i = k - 1; i >= 0; i--) {
		stride[i] = total;
		total *= len[i] > 0 ? len[i] : 1;
	}
	score = malloc(sizeof(double) * total);
	mean = malloc(sizeof(double) * total);
	for (idx = 0; idx < total; idx++) {
		for (i = 0; i < k; i++)
			p[i] = len[i] > 0 ? cand[i][idx / stride[i] % len[i]] : *dmax[i];
		f(m, p, sig);
		score[idx] = evaluate(m, sig, held, &value);
	}
	for (idx = 0; idx < total; idx++) {
		double sum = score[idx];
		int n = 1;
		for (i = 0; robopt && i < k; i++) {
			long pos = idx / stride[i] % (len[i] > 0 ? len[i] : 1);
			if (pos > 0) { sum += score[idx - stride[i]]; n++; }
			if (pos + 1 < len[i]) { sum += score[idx + stride[i]]; n++; }
		}
		mean[idx] = sum / n;
		if (mean[idx] > mean[best])
			best = idx;
	}
	for (i = 0; i < k; i++)
		p[i] = len[i] > 0 ? cand[i][best / stride[i] % len[i]] : *dmax[i];
	if (robpar) {
		double in[5] = { 0 };
		for (i = 0; i < k; i++)
			in[i] = *dmax[i];
		f(m, in, sig);
		if (score[best] - evaluate(m, sig, held, &value) <= log(1.02))
			memcpy(p, in, sizeof p);
	}
	for (i = 0; i < k; i++)
		*dmax[i] = p[i];
	f(m, p, sig);
	evaluate(m, sig, held, nom_max);
	for (i = 0; i < m->N; i++)
		optim_choice[i] = held[i];
	free(held);
	free(sig);
	free(score);
	free(mean);
}

static double *from_int(const int *x, int n)
{
	double *d = malloc(sizeof(double) * (n > 0 ? n : 1));
	int i;
	for (i = 0; i < n; i++)
		d[i] = x[i];
	return d;
}

/* ---- indicators ---- */

/* OptAMA: adaptive moving average over period n; its smoothing moves between the EMA of the fast
   period (2 / (fast + 1), at most 1) and that of n by the efficiency ratio, which goes to er. */
static void optama(const double *a, double *amed, double *er, int N, int n, double fast)
{
	double slow, quick, prev, vol = 0;
	int t;
	if (n < 1)
		n = 1;
	slow = 2.0 / (n + 1);
	quick = fast > 0 ? 2.0 / (fast + 1) : 1;
	if (quick > 1)
		quick = 1;
	for (t = 0; t < N; t++) {
		amed[t] = BAD;
		if (er)
			er[t] = BAD;
		if (t > 0)
			vol += fabs(a[t] - a[t - 1]);
		if (t > n)
			vol -= fabs(a[t - n] - a[t - n - 1]);
		if (t == n - 1)
			prev = a[t];
		if (t >= n) {
			double e = vol > 0 ? fabs(a[t] - a[t - n]) / vol : 0;
			double c = e * (quick - slow) + slow;
			prev += c * c * (a[t] - prev);
			amed[t] = prev;
			if (er)
				er[t] = e;
		}
	}
}

void iir_filt(double *a, double *amed, int N, int d1, double d2)
{
	optama(a, amed, NULL, N, d1, d2);
}

static void ema(const double *a, double *out, int N, int n)
{
	double alpha = 2.0 / ((n < 1 ? 1 : n) + 1), prev = 0;
	int t, first = -1;
	for (t = 0; t < N; t++) {
		if (isnan(a[t])) {
			out[t] = BAD;
			continue;
		}
		if (first < 0) {
			first = t;
			prev = a[t];
		}
		prev += alpha * (a[t] - prev);
		out[t] = t - first >= n - 1 ? prev : BAD;
	}
}

/* Moving average with Hanning weights sin^2(pi * (k + 1) / (n + 1)) over the last n values. */
static void hanning_ma(const double *a, double *out, int N, int n)
{
	int t, k;
	if (n < 1)
		n = 1;
	for (t = 0; t < N; t++) {
		double sum = 0, wsum = 0;
		out[t] = BAD;
		if (t < n - 1)
			continue;
		for (k = 0; k < n; k++) {
			double s = sin(M_PI * (k + 1) / (n + 1));
			sum += s * s * a[t - k];
			wsum += s * s;
		}
		out[t] = sum / wsum;
	}
}

static void sma(const double *a, double *out, int N, int n)
{
	int t, k;
	if (n < 1)
		n = 1;
	for (t = 0; t < N; t++) {
		double sum = 0;
		out[t] = BAD;
		if (t < n - 1)
			continue;
		for (k = 0; k < n; k++)
			sum += a[t - k];
		out[t] = sum / n;
	}
}

/* Stochastic oscillator: where x[t] lies between the low and the high of x[t-n..t], 0 to 100. */
static void stochastic(const double *x, double *out, int N, int n)
{
	int t, k;
	if (n < 1)
		n = 1;
	for (t = 0; t < N; t++) {
		double lo = x[t], hi = x[t];
		out[t] = BAD;
		if (t < n || isnan(x[t - n]))
			continue;
		for (k = 1; k <= n; k++) {
			lo = fmin(lo, x[t - k]);
			hi = fmax(hi, x[t - k]);
		}
		out[t] = hi > lo ? 100 * (x[t] - lo) / (hi - lo) : 50;
	}
}

/* Relative strength index over the last n changes, 0 to 100. */
static void rsi(const double *a, double *out, int N, int n)
{
	double up = 0, down = 0;
	int t;
	if (n < 1)
		n = 1;
	for (t = 0; t < N; t++) {
		double d = t > 0 ? a[t] - a[t - 1] : 0;
		up += d > 0 ? d : 0;
		down += d < 0 ? -d : 0;
		if (t > n) {
			double o = a[t - n] - a[t - n - 1];
			up -= o > 0 ? o : 0;
			down -= o < 0 ? -o : 0;
		}
		out[t] = t < n ? BAD : up + down > 1e-12 ? 100 * up / (up + down) : 50;
	}
}

/* ---- signals ---- */

/* Oscillator rule: buy below lo, sell above hi (the other way round if inverse), except while
   the OptAMA trend is stronger than the sideway limit (100 * efficiency ratio > side), when the
   position follows the OptAMA's direction. */
static void oscillator(const model *m, const double *osc, const double *amed, const double *er,
	double lo, double hi, double side, int inverse, signed char *sig)
{
	int t;
	for (t = 0; t < m->N; t++) {
		sig[t] = 0;
		if (er && t > 0 && !isnan(er[t]) && !isnan(amed[t - 1]) && 100 * er[t] > side)
			sig[t] = amed[t] >= amed[t - 1] ? 1 : -1;
		else if (!isnan(osc[t]))
			sig[t] = inverse ? (osc[t] > hi) - (osc[t] < lo) : (osc[t] < lo) - (osc[t] > hi);
	}
}

/* Invested while x is above y. */
static void above(const model *m, const double *x, const double *y, signed char *sig)
{
	int t;
	for (t = 0; t < m->N; t++)
		sig[t] = isnan(x[t]) || isnan(y[t]) ? 0 : x[t] > y[t] ? 1 : -1;
}

/* stoch1, stoch1_inv: period, OptAMA period, limit, sideway limit; series s1 (oscillator), s2 (OptAMA). */
static void stoch1_sig(model *m, const double *p, signed char *sig)
{
	if (changed(m, p, 1))
		stochastic(m->a, m->out[0], m->N, (int)p[0]);
	if (changed(m, p, 2))
		optama(m->a, m->out[1], m->tmp, m->N, (int)p[1], 2);
	oscillator(m, m->out[0], m->out[1], m->tmp, p[2], 100 - p[2], p[3], 0, sig);
}

static void stoch1_inv_sig(model *m, const double *p, signed char *sig)
{
	if (changed(m, p, 1))
		stochastic(m->a, m->out[0], m->N, (int)p[0]);
	if (changed(m, p, 2))
		optama(m->a, m->out[1], m->tmp, m->N, (int)p[1], 2);
	oscillator(m, m->out[0], m->out[1], m->tmp, 100 - p[2], p[2], p[3], 1, sig);
}

/* stoch2: period, OptAMA period, lower limit, upper limit, sideway limit. */
static void stoch2_sig(model *m, const double *p, signed char *sig)
{
	if (changed(m, p, 1))
		stochastic(m->a, m->out[0], m->N, (int)p[0]);
	if (changed(m, p, 2))
		optama(m->a, m->out[1], m->tmp, m->N, (int)p[1], 2);
	oscillator(m, m->out[0], m->out[1], m->tmp, p[2], p[3], p[4], 0, sig);
}

/* stochrsi: the stochastic oscillator of the RSI, both over the period. */
static void stochrsi_sig(model *m, const double *p, signed char *sig)
{
	if (changed(m, p, 1)) {
		rsi(m->a, m->out[2], m->N, (int)p[0]);
		stochastic(m->out[2], m->out[0], m->N, (int)p[0]);
	}
	if (changed(m, p, 2))
		optama(m->a, m->out[1], m->tmp, m->N, (int)p[1], 2);
	oscillator(m, m->out[0], m->out[1], m->tmp, p[2], p[3], p[4], 0, sig);
}

/* rsi1: period, OptAMA period, limit, sideway limit; series r (RSI), amed (OptAMA). */
static void rsi1_sig(model *m, const double *p, signed char *sig)
{
	if (changed(m, p, 1))
		rsi(m->a, m->out[0], m->N, (int)p[0]);
	if (changed(m, p, 2))
		optama(m->a, m->out[1], m->tmp, m->N, (int)p[1], 2);
	oscillator(m, m->out[0], m->out[1], m->tmp, p[2], 100 - p[2], p[3], 0, sig);
}

/* rsi2: period, smoothing, lower limit, upper limit; series r (RSI), amed (smoothed RSI). */
static void rsi2_sig(model *m, const double *p, signed char *sig)
{
	if (changed(m, p, 3)) {
		rsi(m->a, m->out[0], m->N, (int)p[0]);
		sma(m->out[0], m->out[1], m->N, (int)p[1]);
	}
	oscillator(m, m->out[1], NULL, NULL, p[2], p[3], 0, 0, sig);
}

/* medelskar: invested while the EMA (period p0) is above the Hanning MA (p1). */
static void medelskar_sig(model *m, const double *p, signed char *sig)
{
	if (changed(m, p, 1))
		ema(m->a, m->out[0], m->N, (int)p[0]);
	if (changed(m, p, 2))
		hanning_ma(m->a, m->out[1], m->N, (int)p[1]);
	above(m, m->out[0], m->out[1], sig);
}

/* medelskar_iir: invested while the OptAMA (fast factor p0, period p1) is above the EMA (p2). */
static void medelskar_iir_sig(model *m, const double *p, signed char *sig)
{
	if (changed(m, p, 3))
		optama(m->a, m->out[0], NULL, m->N, (int)p[1], p[0]);
	if (changed(m, p, 4))
		ema(m->a, m->out[1], m->N, (int)p[2]);
	above(m, m->out[0], m->out[1], sig);
}

/* Momentum of x over delay days into osc; invested while it is positive. */
static void momentum_of(model *m, const double *x, double *osc, int delay, signed char *sig)
{
	int t;
	for (t = 0; t < m->N; t++) {
		osc[t] = t >= delay && delay > 0 ? x[t] - x[t - delay] : BAD;
		sig[t] = isnan(osc[t]) ? 0 : osc[t] > 0 ? 1 : -1;
	}
}

/* momentum: Hanning MA (p0), momentum over p1 days; series mom_osc, amed. */
static void momentum_sig(model *m, const double *p, signed char *sig)
{
	if (changed(m, p, 1))
		hanning_ma(m->a, m->out[1], m->N, (int)p[0]);
	momentum_of(m, m->out[1], m->out[0], (int)p[1], sig);
}

/* momentum_iir: OptAMA with period p0 and fast period p1, momentum over p2 days. */
static void momentum_iir_sig(model *m, const double *p, signed char *sig)
{
	if (changed(m, p, 3))
		optama(m->a, m->out[1], NULL, m->N, (int)p[0], p[1]);
	momentum_of(m, m->out[1], m->out[0], (int)p[2], sig);
}

/* parabolic: the SAR (initial acceleration p1, step p2, maximum p3) of the OptAMA (p0) of the
   prices; invested while the smoothed price is above it. Series SAR, amed. */
static void parabolic_sig(model *m, const double *p, signed char *sig)
{
	double *x = m->out[1], *sar = m->out[0], s = 0, ep = 0, af = p[1];
	int t, start = -1, up = 1;
	if (changed(m, p, 1)) {
		if ((int)p[0] > 1)
			optama(m->a, x, NULL, m->N, (int)p[0], 2);
		else
			memcpy(x, m->a, sizeof(double) * m->N);
	}
	for (t = 0; t < m->N; t++) {
		sar[t] = BAD;
		sig[t] = 0;
		if (isnan(x[t]))
			continue;
		if (start < 0 || t == start) {
			if (start < 0)
				start = t;
			s = ep = x[t];
			continue;
		}
		if (t == start + 1) {
			up = x[t] >= x[t - 1];
			s = up ? fmin(x[t], x[t - 1]) : fmax(x[t], x[t - 1]);
			ep = up ? fmax(x[t], x[t - 1]) : fmin(x[t], x[t - 1]);
		} else {
			s += af * (ep - s);
			if (up ? x[t] < s : x[t] > s) {
				up = !up;
				s = ep;
				ep = x[t];
				af = p[1];
			} else if (up ? x[t] > ep : x[t] < ep) {
				ep = x[t];
				af = fmin(af + p[2], p[3]);
			}
		}
		sar[t] = s;
		sig[t] = up ? 1 : -1;
	}
}

/* The regression prediction: the least-squares line through the last p0 values of the OptAMA
   (period p3) of the prices, p1 days ahead; series pred (prediction), the OptAMA in amed. */
static void regression(model *m, const double *p, double *pred, double *amed)
{
	int L = (int)p[0] < 2 ? 2 : (int)p[0], t, k;
	optama(m->a, amed, NULL, m->N, (int)p[3], 2);
	for (t = 0; t < m->N; t++) {
		double sy = 0, sxy = 0, sx = L * (L - 1) / 2.0, sxx = (L - 1) * L * (2.0 * L - 1) / 6.0, b;
		pred[t] = BAD;
		if (t < L - 1 || isnan(amed[t - L + 1]))
			continue;
		for (k = 0; k < L; k++) {
			sy += amed[t - L + 1 + k];
			sxy += k * amed[t - L + 1 + k];
		}
		b = (L * sxy - sx * sy) / (L * sxx - sx * sx);
		pred[t] = (sy - b * sx) / L + b * (L - 1 + p[1]);
	}
}

/* reg1: invested while the prediction, smoothed over p2 days, is above the price; series
   filt_info (smoothed prediction), pred_info (prediction), amed. */
static void reg1_sig(model *m, const double *p, signed char *sig)
{
	if (changed(m, p, 15)) {
		regression(m, p, m->out[1], m->out[2]);
		sma(m->out[1], m->out[0], m->N, (int)p[2]);
	}
	above(m, m->out[0], m->a, sig);
}

/* reg2: invested while the oscillator 100 * (prediction - price) / price, smoothed over p2 days,
   is positive; series pred_osc, amed. */
static void reg2_sig(model *m, const double *p, signed char *sig)
{
	int t;
	if (changed(m, p, 15)) {
		regression(m, p, m->tmp, m->out[1]);
		for (t = 0; t < m->N; t++)
			m->tmp[t] = 100 * (m->tmp[t] - m->a[t]) / m->a[t];
		sma(m->tmp, m->out[0], m->N, (int)p[2]);
	}
	for (t = 0; t < m->N; t++)
		sig[t] = isnan(m->out[0][t]) ? 0 : m->out[0][t] > 0 ? 1 : -1;
}

/* stoploss: OptAMA (p0) of the prices; sells when the price falls p1 % below the highest OptAMA
   since buying, buys when it rises p2 % above the lowest since selling (p1 for both when the
   limits are locked). Series min_limit (sell limit while invested), max_limit (buy limit while
   out), amed. */
static int stoploss_lock;

static void stoploss_sig(model *m, const double *p, signed char *sig)
{
	double *amed = m->out[2], top = 0, bottom = 0, sell = p[1], buy = stoploss_lock ? p[1] : p[2];
	int t, in = m->start, started = 0;
	if (changed(m, p, 1)) {
		if ((int)p[0] > 1)
			optama(m->a, amed, NULL, m->N, (int)p[0], 2);
		else
			memcpy(amed, m->a, sizeof(double) * m->N);
	}
	for (t = 0; t < m->N; t++) {
		m->out[0][t] = m->out[1][t] = BAD;
		sig[t] = 0;
		if (isnan(amed[t]))
			continue;
		if (!started) {
			started = 1;
			top = bottom = amed[t];
		}
		top = fmax(top, amed[t]);
		bottom = fmin(bottom, amed[t]);
		if (in && m->a[t] < top * (1 - sell / 100)) {
			in = 0;
			sig[t] = -1;
			bottom = amed[t];
		} else if (!in && m->a[t] > bottom * (1 + buy / 100)) {
			in = 1;
			sig[t] = 1;
			top = amed[t];
		}
		if (in)
			m->out[0][t] = top * (1 - sell / 100);
		else
			m->out[1][t] = bottom * (1 + buy / 100);
	}
}

/* ---- exported routines ---- */

#define ROUTINE_HEAD double *nom_max, double *a, double *a_diff, int N, int t0, int M, char *window, \
	int start_condition, double courtage, int robopt, int robpar, int delay_M, int *optim_choice

static void run(signal_fn f, ROUTINE_HEAD, int k, double **cand, const int *len, double **dmax,
	double *s0, double *s1, double *s2)
{
	model m;
	double *scratch = malloc(sizeof(double) * (N + 1));
	(void)a_diff;
	(void)M;
	setup(&m, a, N, t0, window, start_condition, courtage, delay_M);
	m.out[0] = s0;
	m.out[1] = s1;
	m.out[2] = s2 ? s2 : scratch;
	search(&m, f, k, cand, len, dmax, robopt, robpar, nom_max, optim_choice);
	finish(&m);
	free(scratch);
}

/* Routines with two int and two double parameter arrays. */
#define IIDD(name, fn) \
void name(ROUTINE_HEAD, int *d11, int n11, int *d22, int n22, double *d33, int n33, double *d44, int n44, \
	double *dmax_0, double *dmax_1, double *dmax_2, double *dmax_3, double *s1, double *s2) \
{ \
	double *c1 = from_int(d11, n11), *c2 = from_int(d22, n22); \
	double *cand[] = { c1, c2, d33, d44 }, *dmax[] = { dmax_0, dmax_1, dmax_2, dmax_3 }; \
	int len[] = { n11, n22, n33, n44 }; \
	run(fn, nom_max, a, a_diff, N, t0, M, window, start_condition, courtage, robopt, robpar, delay_M, \
		optim_choice, 4, cand, len, dmax, s1, s2, NULL); \
	free(c1); \
	free(c2); \
}

IIDD(stoch1_func, stoch1_sig)
IIDD(stoch1_inv_func, stoch1_inv_sig)
IIDD(rsi1_func, rsi1_sig)
IIDD(rsi2_func, rsi2_sig)

/* Routines with two int and three double parameter arrays. */
#define IIDDD(name, fn) \
void name(ROUTINE_HEAD, int *d11, int n11, int *d22, int n22, double *d33, int n33, double *d44, int n44, \
	double *d55, int n55, double *dmax_0, double *dmax_1, double *dmax_2, double *dmax_3, double *dmax_4, \
	double *s1, double *s2) \
{ \
	double *c1 = from_int(d11, n11), *c2 = from_int(d22, n22); \
	double *cand[] = { c1, c2, d33, d44, d55 }, *dmax[] = { dmax_0, dmax_1, dmax_2, dmax_3, dmax_4 }; \
	int len[] = { n11, n22, n33, n44, n55 }; \
	run(fn, nom_max, a, a_diff, N, t0, M, window, start_condition, courtage, robopt, robpar, delay_M, \
		optim_choice, 5, cand, len, dmax, s1, s2, NULL); \
	free(c1); \
	free(c2); \
}

IIDDD(stoch2_func, stoch2_sig)
IIDDD(stochrsi_func, stochrsi_sig)

/* Routines with two int parameter arrays. */
#define II(name, fn) \
void name(ROUTINE_HEAD, int *d11, int n11, int *d22, int n22, double *dmax_0, double *dmax_1, \
	double *s1, double *s2) \
{ \
	double *c1 = from_int(d11, n11), *c2 = from_int(d22, n22); \
	double *cand[] = { c1, c2 }, *dmax[] = { dmax_0, dmax_1 }; \
	int len[] = { n11, n22 }; \
	run(fn, nom_max, a, a_diff, N, t0, M, window, start_condition, courtage, robopt, robpar, delay_M, \
		optim_choice, 2, cand, len, dmax, s1, s2, NULL); \
	free(c1); \
	free(c2); \
}

II(medelskar_func, medelskar_sig)
II(momentum_func, momentum_sig)

void medelskar_iir_func(ROUTINE_HEAD, double *d11, int n11, int *d22, int n22, int *d33, int n33,
	double *dmax_0, double *dmax_1, double *dmax_2, double *amed1, double *amed2)
{
	double *c2 = from_int(d22, n22), *c3 = from_int(d33, n33);
	double *cand[] = { d11, c2, c3 }, *dmax[] = { dmax_0, dmax_1, dmax_2 };
	int len[] = { n11, n22, n33 };
	run(medelskar_iir_sig, nom_max, a, a_diff, N, t0, M, window, start_condition, courtage, robopt, robpar,
		delay_M, optim_choice, 3, cand, len, dmax, amed1, amed2, NULL);
	free(c2);
	free(c3);
}

void momentum_iir_func(ROUTINE_HEAD, int *d11, int n11, double *d22, int n22, int *d33, int n33,
	double *dmax_0, double *dmax_1, double *dmax_2, double *mom_osc, double *amed)
{
	double *c1 = from_int(d11, n11), *c3 = from_int(d33, n33);
	double *cand[] = { c1, d22, c3 }, *dmax[] = { dmax_0, dmax_1, dmax_2 };
	int len[] = { n11, n22, n33 };
	run(momentum_iir_sig, nom_max, a, a_diff, N, t0, M, window, start_condition, courtage, robopt, robpar,
		delay_M, optim_choice, 3, cand, len, dmax, mom_osc, amed, NULL);
	free(c1);
	free(c3);
}

void parabolic_func(ROUTINE_HEAD, int *d11, int n11, double *d22, int n22, double *d33, int n33,
	double *d44, int n44, double *dmax_0, double *dmax_1, double *dmax_2, double *dmax_3, double *SAR, double *amed)
{
	double *c1 = from_int(d11, n11);
	double *cand[] = { c1, d22, d33, d44 }, *dmax[] = { dmax_0, dmax_1, dmax_2, dmax_3 };
	int len[] = { n11, n22, n33, n44 };
	run(parabolic_sig, nom_max, a, a_diff, N, t0, M, window, start_condition, courtage, robopt, robpar,
		delay_M, optim_choice, 4, cand, len, dmax, SAR, amed, NULL);
	free(c1);
}

static void reg_routine(signal_fn f, ROUTINE_HEAD, int *d11, int n11, int *d22, int n22, int *d33, int n33,
	int *d44, int n44, double *dmax_0, double *dmax_1, double *dmax_2, double *dmax_3, double *s0, double *s1, double *s2)
{
	double *c1 = from_int(d11, n11), *c2 = from_int(d22, n22), *c3 = from_int(d33, n33), *c4 = from_int(d44, n44);
	double *cand[] = { c1, c2, c3, c4 }, *dmax[] = { dmax_0, dmax_1, dmax_2, dmax_3 };
	int len[] = { n11, n22, n33, n44 };
	run(f, nom_max, a, a_diff, N, t0, M, window, start_condition, courtage, robopt, robpar, delay_M,
		optim_choice, 4, cand, len, dmax, s0, s1, s2);
	free(c1);
	free(c2);
	free(c3);
	free(c4);
}

void reg1_func(ROUTINE_HEAD, int *d11, int n11, int *d22, int n22, int *d33, int n33, int *d44, int n44,
	double *dmax_0, double *dmax_1, double *dmax_2, double *dmax_3, double *filt_info, double *pred_info, double *amed)
{
	reg_routine(reg1_sig, nom_max, a, a_diff, N, t0, M, window, start_condition, courtage, robopt, robpar,
		delay_M, optim_choice, d11, n11, d22, n22, d33, n33, d44, n44, dmax_0, dmax_1, dmax_2, dmax_3,
		filt_info, pred_info, amed);
}

void reg2_func(ROUTINE_HEAD, int *d11, int n11, int *d22, int n22, int *d33, int n33, int *d44, int n44,
	double *dmax_0, double *dmax_1, double *dmax_2, double *dmax_3, double *pred_osc, double *amed)
{
	reg_routine(reg2_sig, nom_max, a, a_diff, N, t0, M, window, start_condition, courtage, robopt, robpar,
		delay_M, optim_choice, d11, n11, d22, n22, d33, n33, d44, n44, dmax_0, dmax_1, dmax_2, dmax_3,
		pred_osc, amed, NULL);
}

void stoploss_func(ROUTINE_HEAD, int *d11, int n11, double *d22, int n22, double *d33, int n33,
	double *dmax_0, double *dmax_1, double *dmax_2, double *min_limit, double *max_limit, double *amed, int lock_limit)
{
	double *c1 = from_int(d11, n11);
	double *cand[] = { c1, d22, d33 }, *dmax[] = { dmax_0, dmax_1, dmax_2 };
	int len[] = { n11, n22, lock_limit ? 0 : n33 };
	stoploss_lock = lock_limit != 0;
	run(stoploss_sig, nom_max, a, a_diff, N, t0, M, window, start_condition, courtage, robopt, robpar,
		delay_M, optim_choice, 3, cand, len, dmax, min_limit, max_limit, amed);
	free(c1);
}

/* ---- combined model ---- */

static int *comb_pos[5];

/* Invested while wcs, the mean of the five models' positions weighted by p, is at least 0.5. */
static void combination_sig(model *m, const double *p, signed char *sig)
{
	int t, k;
	for (t = 0; t < m->N; t++) {
		double sum = 0, wsum = 0;
		for (k = 0; k < 5; k++) {
			sum += p[k] * comb_pos[k][t];
			wsum += p[k];
		}
		m->out[0][t] = wsum > 0 ? sum / wsum : BAD;
		sig[t] = wsum > 0 ? (m->out[0][t] >= 0.5 ? 1 : -1) : 0;
	}
}

void combination_func(double *nom_max, double *a, double *a_diff, int N, int t0, int M, char *window,
	int start_condition, double courtage, int robopt, int delay_M, int *optim_choice, double *d11, int n11,
	double *d22, int n22, double *d33, int n33, double *d44, int n44, double *d55, int n55, double *dmax_0,
	double *dmax_1, double *dmax_2, double *dmax_3, double *dmax_4, double *wcs, int *models,
	double *dmax_st1_n, double *dmax_st1b_n, double *dmax_st2_n, double *dmax_msk_n, double *dmax_mom_n,
	double *dmax_rs1_n, double *dmax_rs2_n, double *dmax_rg1_n, double *dmax_rg2_n, double *dmax_par_n,
	double *dmax_ms2_n, double *dmax_mo2_n, double *dmax_str_n, double *dmax_stl_n)
{
	/* the models by their codes 1 to 14 */
	static const signal_fn fns[] = { stoch1_sig, stoch1_inv_sig, stoch2_sig, medelskar_sig, momentum_sig,
		rsi1_sig, rsi2_sig, reg1_sig, reg2_sig, parabolic_sig, medelskar_iir_sig, momentum_iir_sig,
		stochrsi_sig, stoploss_sig };
	double *params[] = { dmax_st1_n, dmax_st1b_n, dmax_st2_n, dmax_msk_n, dmax_mom_n, dmax_rs1_n, dmax_rs2_n,
		dmax_rg1_n, dmax_rg2_n, dmax_par_n, dmax_ms2_n, dmax_mo2_n, dmax_str_n, dmax_stl_n };
	double *cand[] = { d11, d22, d33, d44, d55 }, *dmax[] = { dmax_0, dmax_1, dmax_2, dmax_3, dmax_4 };
	double *series = malloc(sizeof(double) * 3 * (N + 1));
	signed char *sig = malloc(N + 1);
	int len[] = { n11, n22, n33, n44, n55 }, k;
	model m;
	for (k = 0; k < 5; k++) {
		comb_pos[k] = calloc(N + 1, sizeof(int));
		if (models[k] >= 1 && models[k] <= 14) {
			setup(&m, a, N, t0, window, start_condition, courtage, delay_M);
			m.out[0] = series;
			m.out[1] = series + N;
			m.out[2] = series + 2 * N;
			fns[models[k] - 1](&m, params[models[k] - 1], sig);
			positions(&m, sig, comb_pos[k]);
			finish(&m);
		}
	}
	run(combination_sig, nom_max, a, a_diff, N, t0, M, window, start_condition, courtage, robopt, 0, delay_M,
		optim_choice, 5, cand, len, dmax, wcs, series, NULL);
	for (k = 0; k < 5; k++)
		free(comb_pos[k]);
	free(series);
	free(sig);
}

/* ---- neural network ---- */

/* Network output for the inputs x (bias first) with weights w[layer][neuron][input] of a 12-19-1
   network; the hidden outputs go to h. */
static double forward(double ***w, const double *x, double *h, double beta)
{
	int j, i;
	double out = w[2][0][0];
	for (j = 0; j < 19; j++) {
		double net = w[1][j][0];
		for (i = 0; i < 12; i++)
			net += w[1][j][i + 1] * x[i];
		h[j] = 1 / (1 + exp(-beta * net));
		out += w[2][0][j + 1] * h[j];
	}
	return 1 / (1 + exp(-beta * out));
}

/* The last 12 relative price changes up to day t, in %. */
static void inputs(const double *a, int t, double *x)
{
	int i;
	for (i = 0; i < 12; i++)
		x[i] = 100 * (a[t - i] - a[t - i - 1]) / a[t - i - 1];
}

/* Back-propagation with momentum over the days [t0, N_oldopt) of one network, learning whether
   the next day's price rises; the sigmoid's slope goes from beta0 to beta1 over the epochs. */
static void train(double ***w, const double *a, int from, int to, int epochs, double beta0, double beta1, double momentum)
{
	double dw1[19][13] = { { 0 } }, dw2[20] = { 0 }, x[12], h[19];
	int e, t, j, i;
	for (e = 0; e < epochs; e++) {
		double beta = epochs > 1 ? beta0 + (beta1 - beta0) * e / (epochs - 1) : beta0;
		for (t = from; t < to - 1; t++) {
			double o, target = a[t + 1] > a[t], d;
			inputs(a, t, x);
			o = forward(w, x, h, beta);
			d = (target - o) * beta * o * (1 - o);
			for (j = 0; j < 19; j++) {
				double dh = beta * h[j] * (1 - h[j]) * w[2][0][j + 1] * d;
				dw1[j][0] = 0.1 * dh + momentum * dw1[j][0];
				w[1][j][0] += dw1[j][0];
				for (i = 0; i < 12; i++) {
					dw1[j][i + 1] = 0.1 * dh * x[i] + momentum * dw1[j][i + 1];
					w[1][j][i + 1] += dw1[j][i + 1];
				}
			}
			dw2[0] = 0.1 * d + momentum * dw2[0];
			w[2][0][0] += dw2[0];
			for (j = 0; j < 19; j++) {
				dw2[j + 1] = 0.1 * d * h[j] + momentum * dw2[j + 1];
				w[2][0][j + 1] += dw2[j + 1];
			}
		}
	}
}

static double *neural_p;

/* Invested while p, the mean output of the networks, is at least 0.5. */
static void neural_sig(model *m, const double *p, signed char *sig)
{
	int t;
	(void)p;
	for (t = 0; t < m->N; t++)
		sig[t] = isnan(neural_p[t]) ? 0 : neural_p[t] >= 0.5 ? 1 : -1;
}

void neural_func(double *nom_max, double *a, double *a_diff, int N, int N_oldopt, int t0, int M, char *window,
	int start_condition, double courtage, int robopt, int delay_M, int *optim_choice, int d11, int d22, double d33,
	double d44, double d55, double *p, double ****weight, int optim, int standard)
{
	double x[12], h[19], none = 0, *dmax[] = { &none };
	int len[] = { 0 }, k, t, from = t0 > 12 ? t0 : 12;
	if (standard) {
		d11 = 450;
		d33 = 0.533333;
		d44 = 0.2;
		d55 = 0.633333;
	}
	for (k = 0; optim && k < d22; k++)
		train(weight[k], a, from, N_oldopt < N ? N_oldopt : N, d11, d33, d44, d55);
	for (t = 0; t < N; t++) {
		p[t] = t < 12 || d22 < 1 ? BAD : 0;
		for (k = 0; t >= 12 && k < d22; k++) {
			inputs(a, t, x);
			p[t] += forward(weight[k], x, h, d44) / d22;
		}
	}
	neural_p = p;
	run(neural_sig, nom_max, a, a_diff, N, t0, M, window, start_condition, courtage, robopt, 0, delay_M,
		optim_choice, 1, NULL, len, dmax, NULL, NULL, NULL);
}
